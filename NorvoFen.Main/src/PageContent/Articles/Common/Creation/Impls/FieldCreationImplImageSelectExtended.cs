/*
 * Supplies the extended image editor for one style field, building a new control or fetching the
 * control registered under the field ID. A new control reports both value and live changes to the
 * owner together with the value read through IGetSetValue.
 */
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplImageSelectExtended : FieldCreationImplBase
    {
        public FieldCreationImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ImageEnterExtendedUserControl editControl;
            if (create == true)
            {
                editControl = new ImageEnterExtendedUserControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // ControlValue is read through the IGetSetValue interface each time an event
                // fires. The flag is false for the ordinary change and true for the live change.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, true); };
            }
            else
            {
                // Casting the found control throws InvalidCastException if the ID is registered to
                // a different control type.
                editControl = (ImageEnterExtendedUserControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
