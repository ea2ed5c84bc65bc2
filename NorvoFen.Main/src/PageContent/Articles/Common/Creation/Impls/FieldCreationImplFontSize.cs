/*
 * Supplies the font size editor for one style field, building a new control or fetching the
 * control registered under the field ID. A new control forwards its value and live events to the
 * owner without a value.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontSizeSelect;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFontSize : FieldCreationImplBase
    {
        public FieldCreationImplFontSize(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            FontSizeSelectControl editControl;
            if (create == true)
            {
                editControl = new FontSizeSelectControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // Both notifications pass null instead of the control's value. The last flag is
                // false for EditControlValueChanged and true for EditControlLiveValueChanged.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, true); };
            }
            else
            {
                // A control of another type under the same ID makes this cast throw
                // InvalidCastException.
                editControl = (FontSizeSelectControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
