/*
 * Supplies the control for a date and time field: a new ExtendedDateTimePicker when create is
 * true, otherwise the control found in the creation context under the field ID.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplDateTime : FieldCreationImplBase
        {

        public FieldCreationImplDateTime(WebStyleFieldDefinitionBase fieldDefinition) 
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            // Neither path casts or configures the control; it is returned as a plain Control.
            Control element = create ? new ExtendedDateTimePicker() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult { Control = element };
            }
        }
    }
