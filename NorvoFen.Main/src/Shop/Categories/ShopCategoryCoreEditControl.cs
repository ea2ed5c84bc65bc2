/*
 * Edits a category's name and description in each language by overriding GetTexts and SetTexts of
 * the shared multi-language text editor, with the shop context from the host. Both overrides read
 * _model, so Initialize must bind it first. The model's plain Name and Description are kept in
 * step with the language entry that GetLanguage returns, in both directions.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>A category's name and description in each language; the name is required.</summary>
    public class ShopCategoryCoreEditControl : ShopMultiLanguageTextsEditControl
    {
        private ShopCategoryModel _model;

        public ShopCategoryCoreEditControl()
            : base(new Field("Name", nameof(ShopCategoryLanguageModel.Name), required: true),
                new Field("Beschreibung", nameof(ShopCategoryLanguageModel.Description), multiLine: true))
        {
            Name = "ShopCategoryCoreEditControl";
        }

        public void Initialize(ShopCategoryModel model)
        {
            _model = model;
            // _model is assigned before this call, since both text overrides read it.
            ConnectTexts();
        }

        protected override MultiLanguageTextGroup GetTexts()
        {
            var context = MainHost.Instance.ShopContext;
            // A category stored before it had languages shows its name in the default language.
            var language = _model.GetLanguage(context);
            if (string.IsNullOrEmpty(language.Name)) language.Name = _model.Name;
            if (string.IsNullOrEmpty(language.Description)) language.Description = _model.Description;
            return _model.ToMultiLanguageText(context);
        }

        protected override void SetTexts(MultiLanguageTextGroup texts)
        {
            var context = MainHost.Instance.ShopContext;
            // Once the texts are stored, the returned language entry is copied onto the plain Name
            // and Description so that they mirror it.
            _model.FromMultiLanguageText(texts, context);
            var language = _model.GetLanguage(context);
            _model.Name = language.Name;
            _model.Description = language.Description;
        }
    }
}
