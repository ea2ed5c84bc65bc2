/*
 * Edits a category's search-engine title and description in each language. Texts pass straight
 * between the model and the shared multi-language editor through the shop context. Unlike the core
 * edit control, this one copies no plain model properties.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>How a category's page shows in search engines: its title and description in each language.</summary>
    public class ShopCategoryGoogleControl : ShopMultiLanguageTextsEditControl
    {
        private ShopCategoryModel _model;

        public ShopCategoryGoogleControl()
            : base(new Field("Seitentitel", nameof(ShopCategoryLanguageModel.SeoTitle)),
                new Field("Beschreibung", nameof(ShopCategoryLanguageModel.SeoDescription), multiLine: true))
        {
            Name = "ShopCategoryGoogleControl";
        }

        public void Initialize(ShopCategoryModel model)
        {
            // Bound before ConnectTexts, since both text overrides read _model.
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
