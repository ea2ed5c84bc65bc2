/*
 * Supplies the CSS background image editor for one style field, either by building a new control
 * whose value and live events are forwarded to the owner or by fetching the control registered
 * under the field ID. No value is passed with the notifications.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCssBackgroundImageSelect : FieldCreationImplBase
    {
        public FieldCreationImplCssBackgroundImageSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            CssBackgroundImageSelectUserControl editControl;
            if (create == true)
            {
                editControl = new CssBackgroundImageSelectUserControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // The value argument is always null, unlike the editors that read ControlValue.
                // The last flag separates the ordinary event (false) from the live event (true).
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, true); };
            }
            else
            {
                // The cast throws InvalidCastException if a control of another type is registered
                // under the ID.
                editControl = (CssBackgroundImageSelectUserControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
