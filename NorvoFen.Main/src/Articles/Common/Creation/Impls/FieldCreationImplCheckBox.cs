/*
 * Supplies the check box for a field: in create mode it builds a new check box captioned with the
 * field's label, otherwise it fetches the already built one by the field's ID, and both paths
 * return it with a fixed info-text offset.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCheckBox : FieldCreationImplBase
    {

        public FieldCreationImplCheckBox(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedCheckBox c;
            if (create)
            {
                c = new ExtendedCheckBox();
                c.Text = FieldDefinition.Label;
                // Auto width and height let the check box size itself to its caption instead of
                // using a fixed size.
                c.Properties.AutoWidth = true;
                c.Properties.AutoHeight = true;
            }
            else
            {
                // The cast throws if the control registered under this ID is not an
                // ExtendedCheckBox.
                c = (ExtendedCheckBox)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c,
                InfoTextAdditionalAlignTopYOffset = -6
            };

        }
    }
}
