/*
 * Returns a fresh CssGradientSelectUserControl in create mode, or otherwise the existing control
 * registered under the field's ID, with no definition settings applied.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.CssGradientSelect;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCssGradientSelect : FieldCreationImplBase
    {

        public FieldCreationImplCssGradientSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c = create ?
                new CssGradientSelectUserControl()
                : creationContext.FindControl(FieldDefinition.ID);
            // Only the control is filled in, and every other result value keeps its default.
            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
