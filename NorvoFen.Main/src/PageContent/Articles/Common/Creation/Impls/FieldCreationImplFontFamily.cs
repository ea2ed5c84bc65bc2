/*
 * Supplies the font family editor for one style field, building a new control or fetching the one
 * registered under the field ID. A new control reports value and live changes to the owner,
 * together with its current value read through IGetSetValue.
 */
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontFamilySelect;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFontFamily : FieldCreationImplBase
    {
        public FieldCreationImplFontFamily(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            FontFamilySelectControl editControl;
            if (create == true)
            {
                editControl = new FontFamilySelectControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // The captured fieldDefinition and editControl are used when the event fires, and
                // ControlValue is read at that moment. The flag is false for the ordinary event
                // and true for the live event.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, true); };
            }
            else
            {
                // Casting to FontFamilySelectControl throws InvalidCastException if the ID belongs
                // to a control of another type.
                editControl = (FontFamilySelectControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
