/*
 * Supplies the checkbox control for a style field definition, either by creating a new one or by
 * fetching the one already created.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplCheckBox : FieldCreationImplBase
    {
        public FieldCreationImplCheckBox(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedCheckBox control;
            // When creating, the checkbox gets the field's label as its text; otherwise the
            // existing control is looked up by the field's ID.
            if (create)
            {
                control = new ExtendedCheckBox
                              {
                                  Text = FieldDefinition.Label,
                              };
            }
            else
            {
                // The cast throws if the control found under this ID is not an ExtendedCheckBox.
                control = (ExtendedCheckBox)creationContext.FindControl(FieldDefinition.ID);
            }
            return new CreationResult { Control = control };
        }
    }
}
