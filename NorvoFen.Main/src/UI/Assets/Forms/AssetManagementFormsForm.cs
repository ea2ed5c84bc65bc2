/*
 * Lists every form asset of the current web project in a grid grouped by category and lets the
 * user create, edit, copy or delete them. Each action either opens a modal dialog or works
 * directly on the selected rows. It then stores or deletes the assets, reloads the grid from the
 * asset manager and calls PerformUpdateUI so the button states match the selection again. Window
 * and grid layout are restored on Load and saved on closing, and closing also refills the page
 * item selection cache.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;

namespace NorvoFen.Main.UI.Assets.Forms
{
    public partial class AssetManagementFormsForm : DevExpressXtraFormBase
    {
        public AssetManagementFormsForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                InitiallyFillLists();

                // With the licensed feature, the grid is stretched down to the info control's
                // bottom edge and the info control is hidden; for example, a grid bottom at 300
                // and an info bottom at 340 add 40 to the grid height. Without it, edit moves up
                // to the new button's position and only edit stays visible.
                if (MainHost.Current.LicenseManager.HasFeature(Licensing.FeatureTypes.CentralUserManagement))
                {
                    formsGrid.Height += infoControl.Bottom - formsGrid.Bottom;
                    infoControl.Visible = false;
                }
                else
                {
                    buttonEdit.Top = buttonNew.Top;
                    buttonNew.Visible = false;
                    buttonCopy.Visible = false;
                    buttonDelete.Visible = false;
                }
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated while the host is exiting or when the controller says this update
            // information should not be processed.
            if (!MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // Copy and delete loop over all selected rows, but edit reads only the first
                    // selected row, so edit is enabled for exactly one selected row.
                    buttonDelete.Enabled = formsListView.SelectedRowsCount > 0;
                    buttonCopy.Enabled = formsListView.SelectedRowsCount > 0;
                    buttonEdit.Enabled = formsListView.SelectedRowsCount == 1;
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillFormsList();
        }

        private void fillFormsList()
        {
            // Each call replaces the data source with a fresh list from the asset manager, which
            // is how stored, copied or deleted assets become visible.
            formsGrid.DataSource = MainHost.Current.WebProject.AssetManager.GetAllFormAssets();
            formsListView.RefreshData();
        }

        private void AssetManagementFormsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Window state and grid layout are restored before centering, and button states
                // are set last, once the controls are filled.
                PersistanceHelper.RestoreState(this);

                RestoreState(formsListView);

                CenterToParent();

                FillItemToControls();

                PerformUpdateUI();
            }
        }

        private void AssetManagementFormsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
            SaveState(formsListView);

            // assete wurden geändert. aktualisiere den seiten-selektions-cache
            MainHost.Current.WebProject.PageItemSelectionCacheManager.Refill();
        }

        private void formsListView_DoubleClick(object sender, EventArgs e)
        {
            // Button states are refreshed first so the check below matches the current selection;
            // a double-click with zero or several rows selected does nothing.
            PerformUpdateUI();

            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            var asset = new WebFormAsset(MainHost.Current.WebProject);

            using (FormEditForm form = new FormEditForm())
            {
                form.Asset = asset;

                // The new asset is stored only when the dialog returns OK; on any other result it
                // is discarded without being stored.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    asset.Store(OutputInformation.All);

                    fillFormsList();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var asset = (WebFormAsset)formsListView.GetRow(formsListView.GetSelectedRows()[0]);

            // The lock is held for the whole edit session. The dialog edits a clone, so cancelling
            // leaves the original unchanged, and on OK the clone's values are copied back into the
            // original before it is stored.
            using (MainHost.Current.WebProject.LockManager.Lock(asset))
            {
                var newAsset = (WebFormAsset)asset.Clone(OutputInformation.All);

                using (FormEditForm form = new FormEditForm())
                {
                    form.Asset = newAsset;

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        asset.CopyFrom(newAsset, OutputInformation.All);
                        asset.Store(OutputInformation.All);

                        fillFormsList();
                        PerformUpdateUI();
                    }
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var assets = new WebFormAssetCollection();

            foreach (var i in formsListView.GetSelectedRows())
            {
                var asset = (WebFormAsset)formsListView.GetRow(i);
                assets.Add(asset);
            }

            using (var form = new DeleteUsedElementForm())
            {
                // The delete dialog decides the outcome. OK deletes every collected asset under a
                // wait cursor. Retry closes this form with Cancel and then jumps to the page and
                // page item that the delete dialog reports.
                form.SetElement(assets);
                
                DialogResult result = form.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    using (new WaitCursor(this))
                    {
                        foreach (var asset in assets)
                        {
                            asset.Delete(OutputInformation.All);
                        }

                        fillFormsList();
                        PerformUpdateUI();
                    }
                }
                else if (result == DialogResult.Retry)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();

                    DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
                }
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            foreach (var i in formsListView.GetSelectedRows())
            {
                var asset = (WebFormAsset)formsListView.GetRow(i);
                var newAsset = (WebFormAsset)asset.Clone(OutputInformation.All);

                // The clone's identifiers are reset so it is stored as a separate asset instead of
                // over the original.
                newAsset.ResetID();
                newAsset.ResetUnique();
                newAsset.ResetObjectID();
                newAsset.Name = String.Format(Resources.Str_UIPageItems_CopyOfStyle, asset.Name);
                // The grid is reloaded only after the loop, so every copy made in one click gets
                // the same row count as its position.
                newAsset.OrderPosition = formsListView.RowCount;

                newAsset.Store(OutputInformation.All);
            }

            fillFormsList();
            PerformUpdateUI();
        }

        private void usersListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes and focus changes both refresh the button states.
            PerformUpdateUI();
        }

        private void usersListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
