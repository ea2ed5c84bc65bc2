/*
 * Supplies the CSS gradient editor for one style field, either by building a new control whose
 * change events reach the owner or by fetching the control registered under the field ID. The
 * control's value is never passed along with the notifications.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCssGradientSelect : FieldCreationImplBase
    {
        public FieldCreationImplCssGradientSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            CssGradientSelectUserControl editControl;
            if (create == true)
            {
                editControl = new CssGradientSelectUserControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // Both handlers pass null as the value. The final flag is false for the ordinary
                // event and true for the live event.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, true); };
            }
            else
            {
                // Casting to CssGradientSelectUserControl throws InvalidCastException if the ID
                // belongs to another control type.
                editControl = (CssGradientSelectUserControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
