/*
 * Creates the item-template picker, initialized with the context's article, and also supplies the
 * text shown for this field's value.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplItemTemplateSelect : FieldCreationImplBase
    {
        public FieldCreationImplItemTemplateSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The result of Initialize is what goes into CreationResult, so it must return the
            // control.
            var ctrl = create ? new ItemTemplateSelectUserControl().Initialize(creationContext.Article) : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
            {
                Control = ctrl,
            };
        }

        /// <summary>
        /// The value comes from the provider's article rather than from the control: its
        /// ItemTemplateName is passed through the definition's FormatString with the article's
        /// project. When that gives null or an empty string, EmptyValueText is returned instead, so
        /// an article whose template name formats to nothing shows that placeholder.
        /// </summary>
        public override string IntelligentGetFieldValue(string name, bool isCreated, Control control, IDynamicDialogPartProvider provider)
        {
            string uniqueName = provider.Article.ItemTemplateName;

            var fieldDef = (WebStyleFieldDefinitionItemTemplateSelect)this.FieldDefinition;
            var result = FieldDefinition.FormatString(uniqueName, provider.Article.WebProject);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            return fieldDef.EmptyValueText;
        }
    }
}
