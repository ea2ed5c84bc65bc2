/*
 * An edit dialog for one WebStyleRootCategory and its child categories. Initialize copies the
 * item's names, order position, flags and image into the controls. The Load handler then sorts the
 * item's child list and copies it into the list box. New, Edit and Delete change only the list
 * box, and the OK handler writes every control, including the list box contents, back into the
 * item. Initialize has to run before the form loads, because loading reads _item. After each edit
 * the code calls PerformUpdateUI, which runs DoUpdateUI to refresh which buttons are enabled.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;

#endregion

namespace NorvoFen.Main.UI.PageItems.Styles
{
    public partial class PageItemStyleRootCategoryEditForm : DevExpressXtraFormBase
    {
        #region Fields

        /// <summary>
        /// The category being edited. It is null until Initialize runs, is read when the form loads
        /// and is written when OK is clicked.
        /// </summary>
        private WebStyleRootCategory _item;
        /// <summary>
        /// Holder returned by GetCoreImage, used only to show the starting preview; saving reads
        /// the image from the preview control instead.
        /// </summary>
        private MemoryStreamImageHolder _holderSmall;

        #endregion

        #region Public Methods

        public PageItemStyleRootCategoryEditForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected/Internal Methods

        /// <summary>
        /// Recomputes enabled states from the current control values, returning early in the
        /// designer, during application exit, or when the controller declines. OK needs both names
        /// to be non-blank after trimming, so a name of only spaces keeps it disabled.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignMode)
                return;
            if (MainHost.Current.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
            buttonNoImage.Enabled = (imagePreviewControl.Image != null);
            buttonDelete.Enabled = (categoriesListBox.SelectedItem != null);
            buttonEdit.Enabled = (categoriesListBox.SelectedItem != null);
            CmdOK.Enabled = (uiNameTextEdit.Text.Trim().Length > 0 && internalNameTextExit.Text.Trim().Length > 0);
        }

        #endregion

        #region Private Methods

        private void PageItemStyleRootCategoryEditForm_Load(object sender, EventArgs e)
        {
            // The lists are filled before FillItemToControls and the UI update, so the button
            // states reflect the filled list box.
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
        }

        /// <summary>
        /// CmdOK carries DialogResult.OK, so the dialog closes after this handler has copied the
        /// control values into the item.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads item right away, so item must not be null. When GetCoreImage returns null, the
        /// preview keeps its designer default of no image.
        /// </summary>
        public void Initialize(WebStyleRootCategory item)
        {
            _item = item;

            uiNameTextEdit.Text = item.UIName;
            orderPositionControl.Value = item.OrderPosition;
            isMruCheckEdit.Checked = item.IsMruCategory;
            isDefaultCheckEdit.Checked = item.IsDefaultCategory;
            internalNameTextExit.Text = item.InternalName;

            _holderSmall = item.GetCoreImage();
            if (_holderSmall != null)
            {
                imagePreviewControl.DisplayImage(_holderSmall.Image);
            }
        }

        #endregion

        #region Protected/Internal Methods

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillCategories();
        }

        /// <summary>
        /// Sorts the item's own list in place, so the item's child order changes on load even if
        /// the dialog is later cancelled.
        /// </summary>
        private void fillCategories()
        {
            _item.ChildCategories.Sort();
            fillCategoriesListBox(_item.ChildCategories);
        }

        /// <summary>
        /// Copies the list box items into a list, sorts it with List.Sort and refills the box. It
        /// runs after every add, edit and delete.
        /// </summary>
        private void sortCategoriesListBox()
        {
            List<WebStyleChildCategory> categories = new List<WebStyleChildCategory>();
            foreach (WebStyleChildCategory category in categoriesListBox.Items)
            {
                categories.Add(category);
            }
            categories.Sort();
            fillCategoriesListBox(categories);
        }

        /// <summary>
        /// Clears the box first, so refilling never duplicates entries. Each element is cast to
        /// WebStyleChildCategory by the foreach.
        /// </summary>
        private void fillCategoriesListBox(System.Collections.IEnumerable sortedCategories)
        {
            categoriesListBox.Items.Clear();
            foreach (WebStyleChildCategory category in sortedCategories)
            {
                categoriesListBox.Items.Add(category);
            }
        }

        /// <summary>
        /// Names are trimmed. The spin value, limited to the range -10000 to 10000 by the designer,
        /// is cast to int. The child list is replaced by the list box contents in their displayed,
        /// sorted order.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _item.UIName = uiNameTextEdit.Text.Trim();
            _item.OrderPosition = (int)orderPositionControl.Value;
            _item.IsMruCategory = isMruCheckEdit.Checked;
            _item.IsDefaultCategory = isDefaultCheckEdit.Checked;
            _item.InternalName = internalNameTextExit.Text.Trim();

            // After "No image" the preview holds no image, so this passes whatever the preview
            // currently shows, possibly none.
            _item.SetCoreImage(imagePreviewControl.Image);

            _item.ChildCategories.Clear();
            foreach (WebStyleChildCategory category in categoriesListBox.Items)
            {
                _item.ChildCategories.Add(category);
            }
        }

        /// <summary>
        /// Returns the chosen file or null on cancel. The last folder is stored under a key ending
        /// in the text of small, "True" for the only call here, and falls back to My Pictures.
        /// </summary>
        private ZlpFileInfo browseForImageFile(bool small)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Resources.Str_UIPageItems_ImageFiles + @"|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
                dlg.FilterIndex = 0;
                dlg.InitialDirectory = (string)PersistanceHelper.RestoreValue(@"PageItemStyleRootCategoryEditForm.InitialDirectory." + small, Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    PersistanceHelper.SaveValue(@"PageItemStyleRootCategoryEditForm.InitialDirectory." + small, ZetaLongPaths.ZlpPathHelper.GetDirectoryPathNameFromFilePath(dlg.FileName));
                    return new ZlpFileInfo(dlg.FileName);
                }
                return null;
            }
        }

        #endregion

        #region Private Methods

        private void smallImageSelectImageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ZlpFileInfo fileInfo = browseForImageFile(true);
            // Shows the file only if a file was chosen and it still exists.
            if ((fileInfo != null) && (SafeFileOperations.SafeFileExists(fileInfo.FullName)))
            {
                imagePreviewControl.DisplayFile(fileInfo);
                PerformUpdateUI();
            }
        }

        private void smallImageNoImageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            imagePreviewControl.HideImage();
            PerformUpdateUI();
        }

        #endregion

        #region Event Handling

        private void uiNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void popupMenu_Popup(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void orderPositionControl_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void internalNameTextExit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Checking MRU clears Default. That fires the Default handler, which sees an unchecked box
        /// and changes nothing, so the two handlers do not loop.
        /// </summary>
        private void isMruCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (isMruCheckEdit.Checked)
            {
                isDefaultCheckEdit.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the MRU handler: the two flags cannot both end up checked from the UI.
        /// </summary>
        private void isDefaultCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (isDefaultCheckEdit.Checked)
            {
                isMruCheckEdit.Checked = false;
            }
        }

        private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void categoriesListBox_DoubleClick(object sender, EventArgs e)
        {
            // Enablement is refreshed first, so a double-click on empty space with nothing
            // selected does not start an edit.
            PerformUpdateUI();
            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

        /// <summary>
        /// The new child joins the list only when its dialog returns OK; on Cancel it is discarded.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            WebStyleChildCategory childItem = new WebStyleChildCategory();
            using (PageItemStyleChildCategoryEditForm dlg = new PageItemStyleChildCategoryEditForm())
            {
                dlg.Initialize(childItem);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    categoriesListBox.Items.Add(childItem);
                    sortCategoriesListBox();

                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Edits the selected object in place, then re-sorts, since the edit may change its place
        /// in the order.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            WebStyleChildCategory childItem = (WebStyleChildCategory)categoriesListBox.SelectedItem;
            using (PageItemStyleChildCategoryEditForm dlg = new PageItemStyleChildCategoryEditForm())
            {
                dlg.Initialize(childItem);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    sortCategoriesListBox();

                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Removes only from the list box; the item's list changes when OK is clicked.
            categoriesListBox.Items.Remove(categoriesListBox.SelectedItem);
            sortCategoriesListBox();

            PerformUpdateUI();
        }

        #endregion
    }
}
