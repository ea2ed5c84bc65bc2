/*
 * Builds or looks up a checked list for a list field whose entries come from the definition's
 * values: create mode configures and fills a new list, and lookup mode fetches the existing
 * control by field ID and returns it unchanged.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using SolsaRel.Skinning.CustomListBox.Checked;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCheckedList : FieldCreationImplBase
    {

        public FieldCreationImplCheckedList(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) :
            base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            MyCheckedListBoxControl clb;
            if (create)
            {
                // create a empty "live" checked list box for the ui creation form
                WebStyleFieldDefinitionCheckedList cbDef = (WebStyleFieldDefinitionCheckedList)FieldDefinition;
                clb = new MyCheckedListBoxControl();
                // Selection mode None leaves rows unselected, so only the check marks carry the
                // user's choice, and CheckOnClick below toggles a mark with a single click.
                clb.SelectionMode = SelectionMode.None;
                // Whether more than one item may be checked follows the definition's MultiSelect
                // flag.
                clb.AllowMultipleChecks = cbDef.MultiSelect;
                clb.ItemAutoHeight = true;
                clb.ShowFocusRect = true;
                clb.HotTrackItems = true;
                clb.HotTrackSelectMode = HotTrackSelectMode.SelectItemOnHotTrackEx;
                clb.CheckOnClick = true;
                clb.ShowToolTipForTrimmedText = DefaultBoolean.True;
                // Values are added in definition order, one item each, with duplicates included.
                cbDef.Values.ForEach((value) => clb.Items.Add(value));

            }
            else
            {
                clb = (MyCheckedListBoxControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = clb
            };

        }
    }
}
