/*
 * The dialog page, which sets the size of the editor dialog of the style's articles and whether
 * the user may resize it. Width and height each have a check box that turns on a value spin edit
 * and a combo with the DialogSizeType kinds. DoUpdateUI enables those inputs from their check
 * boxes. InitiallyFillLists has to run before FillItemToControls, since select looks up the tuples
 * it adds, and FillControlsToItem reads the value back from the selected tuple.
 */
using System;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    /// <summary>The dialog page: the size of the editor dialog of the style's articles.</summary>
    public class ArticleStyleEditDialogContentControl : ArticleStyleEditContentControlBase
    {
        private readonly MyCheckEdit _canResizeDialogCheckEdit;
        private readonly MyCheckEdit _setDialogWidthCheckEdit;
        private readonly MySpinEdit _dialogWidthSpinEdit;
        private readonly MyComboBoxEdit _dialogWidthTypeComboBox;
        private readonly MyCheckEdit _setDialogHeightCheckEdit;
        private readonly MySpinEdit _dialogHeightSpinEdit;
        private readonly MyComboBoxEdit _dialogHeightTypeComboBox;

        public ArticleStyleEditDialogContentControl()
        {
            _canResizeDialogCheckEdit = AddCheck("Benutzer darf die Größe des Dialogs ändern");
            _setDialogWidthCheckEdit = AddCheck("Breite des Dialogs festlegen");
            _dialogWidthSpinEdit = AddRow("Breite:", new MySpinEdit());
            _dialogWidthTypeComboBox = AddRow(null, new MyComboBoxEdit());
            _setDialogHeightCheckEdit = AddCheck("Höhe des Dialogs festlegen");
            _dialogHeightSpinEdit = AddRow("Höhe:", new MySpinEdit());
            _dialogHeightTypeComboBox = AddRow(null, new MyComboBoxEdit());

            foreach (var spin in new[] { _dialogWidthSpinEdit, _dialogHeightSpinEdit })
            {
                // Both sizes are limited to at most 10000.
                spin.Properties.MaxValue = 10000;
            }

            foreach (var combo in new[] { _dialogWidthTypeComboBox, _dialogHeightTypeComboBox })
            {
                // Only the listed choices can be picked, so the selected item is one of the added
                // tuples.
                combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // The value and kind inputs are usable only while their check box is checked.
            // FillControlsToItem still saves their values when they are disabled.
            _dialogWidthSpinEdit.Enabled = _dialogWidthTypeComboBox.Enabled = _setDialogWidthCheckEdit.Checked;
            _dialogHeightSpinEdit.Enabled = _dialogHeightTypeComboBox.Enabled = _setDialogHeightCheckEdit.Checked;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            foreach (var combo in new[] { _dialogWidthTypeComboBox, _dialogHeightTypeComboBox })
            {
                combo.Properties.Items.Clear();
                // Each combo gets one item for each DialogSizeType value, in Enum.GetValues order.
                // The item shows the enum's description and keeps the value in Item2, which select
                // and the save use.
                foreach (DialogSizeType type in Enum.GetValues(typeof(DialogSizeType)))
                {
                    combo.Properties.Items.Add(new MyTuple<string, DialogSizeType>(StringHelper.GetEnumDescription(type, true), type));
                }
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            _canResizeDialogCheckEdit.Checked = Style.UserCanResizeDialog;
            _setDialogWidthCheckEdit.Checked = Style.UseDialogWidth;
            _dialogWidthSpinEdit.Value = Style.DialogWidthValue;
            select(_dialogWidthTypeComboBox, Style.DialogWidthType);
            _setDialogHeightCheckEdit.Checked = Style.UseDialogHeight;
            _dialogHeightSpinEdit.Value = Style.DialogHeightValue;
            select(_dialogHeightTypeComboBox, Style.DialogHeightType);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            Style.UserCanResizeDialog = _canResizeDialogCheckEdit.Checked;
            Style.UseDialogWidth = _setDialogWidthCheckEdit.Checked;
            // The cast to int drops any fraction of the spin value.
            Style.DialogWidthValue = (int) _dialogWidthSpinEdit.Value;
            Style.DialogWidthType = ((MyTuple<string, DialogSizeType>) _dialogWidthTypeComboBox.SelectedItem).Item2;
            Style.UseDialogHeight = _setDialogHeightCheckEdit.Checked;
            Style.DialogHeightValue = (int) _dialogHeightSpinEdit.Value;
            Style.DialogHeightType = ((MyTuple<string, DialogSizeType>) _dialogHeightTypeComboBox.SelectedItem).Item2;
        }

        /// <summary>Called when the form closed; the page holds nothing to let go of.</summary>
        public void NotifyClosing()
        {
        }

        /// <summary>
        /// Selects the first item as a fallback, then the item whose Item2 equals the type. A
        /// stored kind with no matching item therefore leaves the first kind selected.
        /// </summary>
        private static void select(MyComboBoxEdit combo, DialogSizeType type)
        {
            combo.SelectedIndex = 0;
            foreach (MyTuple<string, DialogSizeType> item in combo.Properties.Items)
            {
                if (item.Item2 == type)
                {
                    combo.SelectedItem = item;
                    break;
                }
            }
        }
    }
}
