/*
 * Supplies the check box for a check box field: a new ExtendedCheckBox captioned with the field's
 * Label when create is true, or the existing control found by field ID when it is false.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplCheckBox : FieldCreationImplBase
        {

        public FieldCreationImplCheckBox(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            ExtendedCheckBox checkBox;
            if (create)
                {
                checkBox = new ExtendedCheckBox { Text = FieldDefinition.Label };
                }
            else
                {
                // The caption is applied only on creation, so a reused check box keeps the text it
                // already has.
                checkBox = (ExtendedCheckBox)creationContext.FindControl(FieldDefinition.ID);
                }

            return new CreationResult { Control = checkBox };
            }
        }
    }
