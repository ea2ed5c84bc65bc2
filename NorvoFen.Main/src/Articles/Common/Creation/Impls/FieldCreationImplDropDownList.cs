/*
 * Builds or looks up a drop-down whose entries come from a list field definition: create mode
 * fills a new combo box with the definition's values, and lookup mode fetches the existing one by
 * field ID.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplDropDownList : FieldCreationImplBase
    {

        public FieldCreationImplDropDownList(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedComboBoxNew c;
            if (create)
            {
                c = new ExtendedComboBoxNew();
                // Disabling the text editor means a value can only be picked from the list, not
                // typed.
                c.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Up to 20 rows are shown before the drop-down starts to scroll.
                c.Properties.DropDownRows = 20;

                WebStyleFieldDefinitionList cbDef = (WebStyleFieldDefinitionList)FieldDefinition;
                // Values are added in definition order, and the cast above throws if the
                // definition is not a list definition.
                cbDef.Values.ForEach((value) => c.Properties.Items.Add(value));
            }
            else
            {
                c = (ExtendedComboBoxNew)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
