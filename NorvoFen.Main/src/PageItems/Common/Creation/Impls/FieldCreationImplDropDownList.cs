/*
 * Supplies the combo box for a list field. On creation it builds an ExtendedComboBoxNew that
 * allows choosing only from its items and fills those items from the value pairs of the list
 * definition. On reuse it fetches the existing combo box by field ID and leaves its items alone.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.ExtendedControls;
using SolsaRel.Skinning.CustomComboBoxEdit;
using EltaTor.Common.Collections;
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplDropDownList : FieldCreationImplBase
        {

        public FieldCreationImplDropDownList(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            ExtendedComboBoxNew comboBox;

            if (create)
                {
                comboBox = new ExtendedComboBoxNew();
                // With the text editor disabled the user can only pick one of the listed entries
                // and cannot type free text.
                comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // This cast throws if the factory is given any definition other than a list
                // definition.
                WebStyleFieldDefinitionList fieldLlist = (WebStyleFieldDefinitionList)FieldDefinition;

                // Pairs are added in the order Values yields them, and duplicates are kept.
                foreach (MyTuple<string, string> item in fieldLlist.Values)
                    {
                    comboBox.Properties.Items.Add(item);
                    }
                }
            else
                {
                comboBox = (ExtendedComboBoxNew)creationContext.FindControl(FieldDefinition.ID);
                }

            return new CreationResult { Control = comboBox };
            }
        }
    }
