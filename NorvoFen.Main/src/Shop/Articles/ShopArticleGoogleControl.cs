/*
 * Edits an article's search-engine title and description for each language. It reads and writes
 * the texts as a MultiLanguageTextGroup through the article model's ToMultiLanguageText and
 * FromMultiLanguageText in the shop context.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Articles
{
    /// <summary>How an article's page shows in search engines: its title and description in each language.</summary>
    public class ShopArticleGoogleControl : ShopMultiLanguageTextsEditControl
    {
        private ShopArticleModel _model;

        /// <summary>
        /// The second argument of each Field is the ShopArticleLanguageModel property name, taken
        /// via nameof so a rename stays in step.
        /// </summary>
        public ShopArticleGoogleControl()
            : base(new Field("Seitentitel", nameof(ShopArticleLanguageModel.SeoTitle)),
                new Field("Beschreibung", nameof(ShopArticleLanguageModel.SeoDescription), multiLine: true))
        {
            Name = "ShopArticleGoogleControl";
        }

        public void Initialize(ShopArticleModel model)
        {
            // GetTexts reads _model, so the model is set before ConnectTexts.
            _model = model;
            ConnectTexts();
        }

        protected override MultiLanguageTextGroup GetTexts()
        {
            return _model.ToMultiLanguageText(MainHost.Instance.ShopContext);
        }

        protected override void SetTexts(MultiLanguageTextGroup texts)
        {
            _model.FromMultiLanguageText(texts, MainHost.Instance.ShopContext);
        }
    }
}
