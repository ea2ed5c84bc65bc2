/*
 * A dialog with three tabs that shows the project's pending render jobs, pending publish jobs and
 * pages whose preview or output build state is Dirty. Each list is built by a fill method that
 * reads current data, wraps each item and binds the wrappers as an array to its grid. Remove and
 * remove-all handlers change the underlying data first, then call the matching fill method to
 * reload the grid. DoUpdateUI enables each button from its grid's selection and row count. Load
 * restores the saved window state and fills all three grids, and FormClosing saves the state
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Project.Settings
{
    /// <summary>
    /// Each tab holds a grid plus a Remove and a Remove All button, and a left-side list box
    /// switches between the tabs.
    /// </summary>
    public class InternalListsAndQueuesForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemoveRenderQueueItem;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemoveAllRenderQueueItems;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemovePublishItem;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemovePublishItemsAll;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage publishingTabPage;
        /// <summary>
        /// Bound to tabControl on Load, so choosing an entry in this list box switches the visible
        /// tab.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl
            webSettingsTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs renderingGroupControl;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs publishingGroupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage renderingTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl renderingGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView renderingGridView;
        private DevExpress.XtraGrid.Columns.GridColumn renderingIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn renderingTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn renderingDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn renderingSourcePathGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn renderingDestinationPathGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl publishingGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView publishingGridView;
        private DevExpress.XtraGrid.Columns.GridColumn publishingIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn publishingTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn publishingDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn publishingPathGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage pagesTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl pagesGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView pagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageIDColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pageOutputColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pageDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pagePathColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemovePage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemoveAllPages;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl myPanelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl myPanelControl2;

        /// <summary>
        /// Init runs on the three grid views only outside the designer.
        /// </summary>
        public InternalListsAndQueuesForm()
        {
            this.InitializeComponent();
            if (!DesignMode)
            {
                this.renderingGridView.Init();
                this.publishingGridView.Init();
                this.pagesGridView.Init();
            }
        }

        
        /// <summary>
        /// Sets each Remove button's enabled state from its grid's selected rows and each Remove
        /// All button's from its total rows, so a grid with zero rows disables both of its buttons.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode) return;
            if (MainHost.Instance.IsExiting) return;
            // Nothing changes unless the controller accepts this update.
            if (!this.UuiController.ShouldProcess(information)) return;

            {
                this.CmdRemovePublishItem.Enabled = this.publishingGridView.SelectedRowsCount > 0;
                this.CmdRemovePublishItemsAll.Enabled = this.publishingGridView.RowCount > 0;

                this.CmdRemoveRenderQueueItem.Enabled = this.renderingGridView.SelectedRowsCount > 0;
                this.CmdRemoveAllRenderQueueItems.Enabled = this.renderingGridView.RowCount > 0;

                this.CmdRemovePage.Enabled = this.pagesGridView.SelectedRowsCount > 0;
                this.CmdRemoveAllPages.Enabled = this.pagesGridView.RowCount > 0;
            }
        }

        /// <summary>
        /// Reloads the publish grid from the current dirty publish jobs and leaves the first row
        /// selected.
        /// </summary>
        private void fillPublishQueueListView()
        {
            // The manager is created for this one read and disposed by the using block once the
            // grid is bound.
            using (PublishFileOperationManager pfom = new PublishFileOperationManager(MainHost.Instance.WebProject, StoreInformation.All))
            {
                var publishItems = pfom.GetAllDirtyJobs();
                List<PublishWrapper> publishWrappers = new List<PublishWrapper>();
                // A null result becomes an empty list, so the grid is bound to an empty array and
                // shows its empty text instead of failing.
                if (publishItems != null)
                    publishWrappers.AddRange(publishItems.Select(publishItem => new PublishWrapper(publishItem)));

                // Binding an array snapshot means the grid does not follow later job changes;
                // every removal handler calls this method again to refresh it.
                this.publishingGridControl.DataSource = publishWrappers.ToArray();

                // With three jobs, rows 0 to 2 exist and row 0 is selected, so the Remove button
                // can be enabled without a click; with zero jobs nothing is selected.
                if (this.publishingGridView.RowCount > 0)
                    this.publishingGridView.SelectRow(0);
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Works like fillPublishQueueListView, but reads render jobs through the GUI-specific
        /// query and also passes the host to the manager.
        /// </summary>
        private void fillRenderQueueListView()
        {
            using (
                RenderFileOperationManager rfom = new RenderFileOperationManager(MainHost.Instance,
                                                                                 MainHost.Instance.WebProject, StoreInformation.All))
            {
                var renderItems = rfom.GetAllDirtyJobsForGui();
                List<RenderWrapper> renderWrappers = new List<RenderWrapper>();
                if (renderItems != null) renderWrappers.AddRange(renderItems.Select(renderItem => new RenderWrapper(renderItem)));

                this.renderingGridControl.DataSource = renderWrappers.ToArray();

                if (this.renderingGridView.RowCount > 0)
                    this.renderingGridView.SelectRow(0);
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Lists every page, of any active or dirty mode, whose preview or output build state is
        /// Dirty.
        /// </summary>
        private void fillPagesListView()
        {
            var pages = MainHost.Instance.WebProject.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All);
            // A page appears if either state is Dirty, so it leaves the list only when neither
            // state is Dirty.
            var pagesList = new List<PageWrapper>(
                pages.Where(p => p.PreviewBuildState == PageBuildState.Dirty
                               || p.OutputBuildState == PageBuildState.Dirty).Select(renderItem => new PageWrapper(renderItem)));
            this.pagesGridControl.DataSource = pagesList.ToArray();
            if (this.pagesGridView.RowCount > 0)
                this.pagesGridView.SelectRow(0);
            PerformUpdateUI();
        }


        /// <summary>
        /// The window state is restored before the lists are filled, so the grids load into their
        /// final layout.
        /// </summary>
        private void AdvancedWebSettingsForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // The 80 percent zoom is only passed as a suggestion to the restore helper.
            var ri = new RestoreInformation {SuggestZoomPercent = 80};
            RestoreResult rr = WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, ri);
            // Centers on the owner only when the helper did not move the form.
            if (!rr.DidMoveForm)
                this.CenterToParent();

            this.webSettingsTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
            PerformUpdateUI();

            // Each fill reads from its own source, so the order of these three calls does not
            // affect what they show.
            this.fillRenderQueueListView();
            this.fillPublishQueueListView();
            this.fillPagesListView();
            PerformUpdateUI();
        }

        /// <summary>
        /// Writes the window state to the same storage that Load restores it from.
        /// </summary>
        private void AdvancedWebSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        }

        /// <summary>
        /// Deletes each selected publish job, then reloads the grid from the source.
        /// </summary>
        private void CmdRemovePublishItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // Row indices are read once before the loop; the grid is rebound only after every
                // delete, so the indices stay valid while the loop runs.
                int[] selectedRowIndeces = this.publishingGridView.GetSelectedRows();
                foreach (int selectedRowIndex in selectedRowIndeces)
                {
                    var renderWrapper = (PublishWrapper)this.publishingGridView.GetRow(selectedRowIndex);
                    renderWrapper.Job.Delete();
                }
                // Reloading makes the grid show the remaining jobs and moves the selection back to
                // row 0.
                this.fillPublishQueueListView();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Clears all publish jobs and reloads the grid, whatever rows are selected.
        /// </summary>
        private void CmdRemovePublishItemsAll_Click(object sender, EventArgs e)
        {
            coreRemoveAllPublishItems();
            PerformUpdateUI();
        }

        /// <summary>
        /// Shared by the Remove All button and the Ctrl+A shortcut.
        /// </summary>
        private void coreRemoveAllPublishItems()
        {
            PublishFileOperationManager.ClearCacheAll(MainHost.Instance.WebProject);
            this.fillPublishQueueListView();
        }

        /// <summary>
        /// Same flow as publish removal: capture the selected indices, delete each row's job, then
        /// reload.
        /// </summary>
        private void CmdRemoveRenderQueueItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                int[] selectedRowIndeces = this.renderingGridView.GetSelectedRows();
                foreach (int selectedRowIndex in selectedRowIndeces)
                {
                    var renderWrapper = (RenderWrapper)this.renderingGridView.GetRow(selectedRowIndex);
                    renderWrapper.Job.Delete();
                }
                this.fillRenderQueueListView();
                PerformUpdateUI();
            }
        }

        private void CmdRemoveAllRenderQueueItems_Click(object sender, EventArgs e)
        {
            coreRemoveAllRenderQueueItems();
            PerformUpdateUI();
        }

        /// <summary>
        /// Clears every render job for the project, then reloads the grid; used by its button and
        /// by Ctrl+A.
        /// </summary>
        private void coreRemoveAllRenderQueueItems()
        {
            RenderFileOperationManager.ClearCacheAll(MainHost.Instance.WebProject);
            this.fillRenderQueueListView();
        }

        /// <summary>
        /// Only the Date column is reformatted, and its value is cast straight to DateTime, so that
        /// column must hold DateTime values.
        /// </summary>
        private void renderingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.renderingDateGridColumn)
                e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
        }

        /// <summary>
        /// Focus and selection changes only request a UI update, so button states can follow the
        /// current selection.
        /// </summary>
        private void renderingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void renderingGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void publishingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.publishingDateGridColumn)
                e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
        }

        private void publishingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void publishingGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void pagesGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.pageDateColumn)
                e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
        }

        private void pagesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void pagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Pages are not deleted; each selected page is marked as built through the dependency
        /// manager, with a fixed reason text.
        /// </summary>
        private void CmdRemovePage_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                int[] selectedRowIndeces = this.pagesGridView.GetSelectedRows();
                foreach (int selectedRowIndex in selectedRowIndeces)
                {
                    var pageWrapper = (PageWrapper)this.pagesGridView.GetRow(selectedRowIndex);
                    // One call per selected page, each with a single-ID list; three selected pages
                    // mean three calls.
                    MainHost.Instance.WebProject.DependencyManager.SetPagesBuilt(new List<int> { pageWrapper.Page.ID }, StoreInformation.All, "Benutzer hat explizit in Listen-Dialogfenster geklickt.");
                }
                // After the reload, a marked page drops out of the grid only if neither its
                // preview nor its output state is still Dirty.
                this.fillPagesListView();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Marks every page as built and reloads the grid.
        /// </summary>
        private void CmdRemoveAllPages_Click(object sender, EventArgs e)
        {
            coreRemoveAllPages();
            PerformUpdateUI();
        }

        /// <summary>
        /// Shared by the Remove All Pages button and Ctrl+A.
        /// </summary>
        private void coreRemoveAllPages()
        {
            MainHost.Instance.WebProject.DependencyManager.SetAllPagesBuilt("Manuell durch Benutzer in Listen-Dialogfenster ausgelöst.");
            this.fillPagesListView();
        }

        /// <summary>
        /// Ctrl+A is checked first, and then the key goes on to the base handler, so the key is
        /// still processed normally.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            HandleKey(keyData);
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Ctrl+A clears all three lists in one step, in this order: pages, render jobs, publish
        /// jobs. Each clear reloads its own grid.
        /// </summary>
        private void HandleKey(Keys keyData)
        {
            // The test matches only the exact combination, so Ctrl+Shift+A or Alt+A does nothing
            // here.
            if (keyData == (Keys.A | Keys.Control))
            {
                using (new WaitCursor(this, WaitCursorOption.ShortSleep))
                {
                    this.coreRemoveAllPages();
                    this.coreRemoveAllRenderQueueItems();
                    this.coreRemoveAllPublishItems();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Moving focus to the selector after the form is shown lets the keyboard switch tabs at
        /// once.
        /// </summary>
        private void InternalListsAndQueuesForm_Shown(object sender, EventArgs e)
        {
            this.webSettingsTabPageSelectorControl.Select();
            this.webSettingsTabPageSelectorControl.Focus();
        }

        /// <summary>
        /// Disposes the container's components before the base form's teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and connects the event handlers. The tabs are added
        /// in the order publishing, rendering, pages, and rendering is preselected. CmdOK is both
        /// the accept and the cancel button and returns OK, so Enter and Escape both close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemoveRenderQueueItem = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemoveAllRenderQueueItems = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemovePublishItem = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemovePublishItemsAll = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.webSettingsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.renderingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.renderingGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.myPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.renderingGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.renderingGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.renderingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.renderingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.renderingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.renderingSourcePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.renderingDestinationPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.publishingGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.publishingGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.publishingGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.publishingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pagesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.myPanelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.pagesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.pagesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.pageIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageOutputColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pagePathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdRemovePage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemoveAllPages = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.renderingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).BeginInit();
            this.renderingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).BeginInit();
            this.myPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).BeginInit();
            this.publishingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).BeginInit();
            this.publishingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).BeginInit();
            this.pagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
            this.myGroupControlForArrowDialogs1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl2)).BeginInit();
            this.myPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(547, 8);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 28);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "Schließen";
            this.CmdOK.WantDrawFocusRectangle = true;
            // 
            // CmdRemoveRenderQueueItem
            // 
            this.CmdRemoveRenderQueueItem.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemoveRenderQueueItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemoveRenderQueueItem.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemoveRenderQueueItem.Appearance.Options.UseFont = true;
            this.CmdRemoveRenderQueueItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemoveRenderQueueItem.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveRenderQueueItem.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveRenderQueueItem.Location = new System.Drawing.Point(300, 63);
            this.CmdRemoveRenderQueueItem.Name = "CmdRemoveRenderQueueItem";
            this.CmdRemoveRenderQueueItem.Size = new System.Drawing.Size(92, 28);
            this.CmdRemoveRenderQueueItem.TabIndex = 1;
            this.CmdRemoveRenderQueueItem.Text = "&Entfernen";
            this.CmdRemoveRenderQueueItem.WantDrawFocusRectangle = true;
            this.CmdRemoveRenderQueueItem.Click += new System.EventHandler(this.CmdRemoveRenderQueueItem_Click);
            // 
            // CmdRemoveAllRenderQueueItems
            // 
            this.CmdRemoveAllRenderQueueItems.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemoveAllRenderQueueItems.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemoveAllRenderQueueItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemoveAllRenderQueueItems.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemoveAllRenderQueueItems.Appearance.Options.UseFont = true;
            this.CmdRemoveAllRenderQueueItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemoveAllRenderQueueItems.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllRenderQueueItems.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllRenderQueueItems.Location = new System.Drawing.Point(300, 98);
            this.CmdRemoveAllRenderQueueItems.Name = "CmdRemoveAllRenderQueueItems";
            this.CmdRemoveAllRenderQueueItems.Size = new System.Drawing.Size(92, 28);
            this.CmdRemoveAllRenderQueueItems.TabIndex = 2;
            this.CmdRemoveAllRenderQueueItems.Text = "&Alle entf.";
            this.CmdRemoveAllRenderQueueItems.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
            this.CmdRemoveAllRenderQueueItems.WantDrawFocusRectangle = true;
            this.CmdRemoveAllRenderQueueItems.Click += new System.EventHandler(this.CmdRemoveAllRenderQueueItems_Click);
            // 
            // CmdRemovePublishItem
            // 
            this.CmdRemovePublishItem.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemovePublishItem.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemovePublishItem.Appearance.Options.UseFont = true;
            this.CmdRemovePublishItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemovePublishItem.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItem.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItem.Location = new System.Drawing.Point(300, 63);
            this.CmdRemovePublishItem.Name = "CmdRemovePublishItem";
            this.CmdRemovePublishItem.Size = new System.Drawing.Size(92, 28);
            this.CmdRemovePublishItem.TabIndex = 1;
            this.CmdRemovePublishItem.Text = "&Entfernen";
            this.CmdRemovePublishItem.WantDrawFocusRectangle = true;
            this.CmdRemovePublishItem.Click += new System.EventHandler(this.CmdRemovePublishItem_Click);
            // 
            // CmdRemovePublishItemsAll
            // 
            this.CmdRemovePublishItemsAll.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItemsAll.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItemsAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemovePublishItemsAll.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemovePublishItemsAll.Appearance.Options.UseFont = true;
            this.CmdRemovePublishItemsAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemovePublishItemsAll.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItemsAll.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItemsAll.Location = new System.Drawing.Point(300, 98);
            this.CmdRemovePublishItemsAll.Name = "CmdRemovePublishItemsAll";
            this.CmdRemovePublishItemsAll.Size = new System.Drawing.Size(92, 28);
            this.CmdRemovePublishItemsAll.TabIndex = 2;
            this.CmdRemovePublishItemsAll.Text = "&Alle entf.";
            this.CmdRemovePublishItemsAll.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
            this.CmdRemovePublishItemsAll.WantDrawFocusRectangle = true;
            this.CmdRemovePublishItemsAll.Click += new System.EventHandler(this.CmdRemovePublishItemsAll_Click);
            // 
            // webSettingsTabPageSelectorControl
            // 
            this.webSettingsTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.webSettingsTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.webSettingsTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.webSettingsTabPageSelectorControl.Name = "webSettingsTabPageSelectorControl";
            this.webSettingsTabPageSelectorControl.Size = new System.Drawing.Size(230, 419);
            this.webSettingsTabPageSelectorControl.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(230, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.renderingTabPage;
            this.tabControl.Size = new System.Drawing.Size(424, 419);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.publishingTabPage,
            this.renderingTabPage,
            this.pagesTabPage});
            // 
            // renderingTabPage
            // 
            this.renderingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.renderingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.renderingTabPage.Controls.Add(this.renderingGroupControl);
            this.renderingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.renderingTabPage.Name = "renderingTabPage";
            this.renderingTabPage.Size = new System.Drawing.Size(424, 419);
            this.renderingTabPage.Text = "Rendering";
            // 
            // renderingGroupControl
            // 
            this.renderingGroupControl.Controls.Add(this.myPanelControl1);
            this.renderingGroupControl.Controls.Add(this.CmdRemoveRenderQueueItem);
            this.renderingGroupControl.Controls.Add(this.CmdRemoveAllRenderQueueItems);
            this.renderingGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renderingGroupControl.Location = new System.Drawing.Point(0, 0);
            this.renderingGroupControl.Name = "renderingGroupControl";
            this.renderingGroupControl.Size = new System.Drawing.Size(424, 419);
            this.renderingGroupControl.TabIndex = 3;
            this.renderingGroupControl.Text = "Erstellen";
            // 
            // myPanelControl1
            // 
            this.myPanelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myPanelControl1.Appearance.Options.UseBackColor = true;
            this.myPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl1.Controls.Add(this.renderingGridControl);
            this.myPanelControl1.Location = new System.Drawing.Point(31, 63);
            this.myPanelControl1.Name = "myPanelControl1";
            this.myPanelControl1.Size = new System.Drawing.Size(261, 317);
            this.myPanelControl1.TabIndex = 0;
            // 
            // renderingGridControl
            // 
            this.renderingGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renderingGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridControl.Location = new System.Drawing.Point(0, 0);
            this.renderingGridControl.MainView = this.renderingGridView;
            this.renderingGridControl.Name = "renderingGridControl";
            this.renderingGridControl.Size = new System.Drawing.Size(261, 317);
            this.renderingGridControl.TabIndex = 3;
            this.renderingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.renderingGridView});
            // 
            // renderingGridView
            // 
            this.renderingGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.renderingIDGridColumn,
            this.renderingTypeGridColumn,
            this.renderingDateGridColumn,
            this.renderingSourcePathGridColumn,
            this.renderingDestinationPathGridColumn});
            this.renderingGridView.EmptyText = "Keine Elemente";
            this.renderingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.renderingGridView.GridControl = this.renderingGridControl;
            this.renderingGridView.Name = "renderingGridView";
            this.renderingGridView.OptionsBehavior.Editable = false;
            this.renderingGridView.OptionsCustomization.AllowColumnMoving = false;
            this.renderingGridView.OptionsCustomization.AllowFilter = false;
            this.renderingGridView.OptionsCustomization.AllowGroup = false;
            this.renderingGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.renderingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.renderingGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.renderingGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.renderingGridView.OptionsView.EnableAppearanceOddRow = true;
            this.renderingGridView.OptionsView.ShowGroupPanel = false;
            this.renderingGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.renderingGridView.OptionsView.ShowIndicator = false;
            this.renderingGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.renderingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.renderingGridView_SelectionChanged);
            this.renderingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.renderingGridView_FocusedRowChanged);
            this.renderingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.renderingGridView_CustomColumnDisplayText);
            // 
            // renderingIDGridColumn
            // 
            this.renderingIDGridColumn.Caption = "ID";
            this.renderingIDGridColumn.FieldName = "ID";
            this.renderingIDGridColumn.Name = "renderingIDGridColumn";
            this.renderingIDGridColumn.OptionsColumn.AllowMove = false;
            this.renderingIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.renderingIDGridColumn.OptionsColumn.AllowSize = false;
            this.renderingIDGridColumn.OptionsColumn.FixedWidth = true;
            this.renderingIDGridColumn.Visible = true;
            this.renderingIDGridColumn.VisibleIndex = 0;
            this.renderingIDGridColumn.Width = 80;
            // 
            // renderingTypeGridColumn
            // 
            this.renderingTypeGridColumn.Caption = "Typ";
            this.renderingTypeGridColumn.FieldName = "Type";
            this.renderingTypeGridColumn.Name = "renderingTypeGridColumn";
            this.renderingTypeGridColumn.OptionsColumn.AllowMove = false;
            this.renderingTypeGridColumn.OptionsColumn.AllowShowHide = false;
            this.renderingTypeGridColumn.OptionsColumn.AllowSize = false;
            this.renderingTypeGridColumn.OptionsColumn.FixedWidth = true;
            this.renderingTypeGridColumn.Visible = true;
            this.renderingTypeGridColumn.VisibleIndex = 1;
            this.renderingTypeGridColumn.Width = 80;
            // 
            // renderingDateGridColumn
            // 
            this.renderingDateGridColumn.Caption = "Datum";
            this.renderingDateGridColumn.FieldName = "Date";
            this.renderingDateGridColumn.Name = "renderingDateGridColumn";
            this.renderingDateGridColumn.OptionsColumn.AllowMove = false;
            this.renderingDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.renderingDateGridColumn.OptionsColumn.AllowSize = false;
            this.renderingDateGridColumn.OptionsColumn.FixedWidth = true;
            this.renderingDateGridColumn.Visible = true;
            this.renderingDateGridColumn.VisibleIndex = 2;
            this.renderingDateGridColumn.Width = 140;
            // 
            // renderingSourcePathGridColumn
            // 
            this.renderingSourcePathGridColumn.Caption = "Quellpfad";
            this.renderingSourcePathGridColumn.FieldName = "SourcePath";
            this.renderingSourcePathGridColumn.Name = "renderingSourcePathGridColumn";
            this.renderingSourcePathGridColumn.Visible = true;
            this.renderingSourcePathGridColumn.VisibleIndex = 3;
            this.renderingSourcePathGridColumn.Width = 20;
            // 
            // renderingDestinationPathGridColumn
            // 
            this.renderingDestinationPathGridColumn.Caption = "Zielpfad";
            this.renderingDestinationPathGridColumn.FieldName = "DestinationPath";
            this.renderingDestinationPathGridColumn.Name = "renderingDestinationPathGridColumn";
            this.renderingDestinationPathGridColumn.Visible = true;
            this.renderingDestinationPathGridColumn.VisibleIndex = 4;
            this.renderingDestinationPathGridColumn.Width = 20;
            // 
            // publishingTabPage
            // 
            this.publishingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.publishingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.publishingTabPage.Controls.Add(this.publishingGroupControl);
            this.publishingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.publishingTabPage.Name = "publishingTabPage";
            this.publishingTabPage.Size = new System.Drawing.Size(424, 419);
            this.publishingTabPage.Text = "Publishing";
            // 
            // publishingGroupControl
            // 
            this.publishingGroupControl.Controls.Add(this.panelControl1);
            this.publishingGroupControl.Controls.Add(this.CmdRemovePublishItem);
            this.publishingGroupControl.Controls.Add(this.CmdRemovePublishItemsAll);
            this.publishingGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publishingGroupControl.Location = new System.Drawing.Point(0, 0);
            this.publishingGroupControl.Name = "publishingGroupControl";
            this.publishingGroupControl.Size = new System.Drawing.Size(424, 419);
            this.publishingGroupControl.TabIndex = 3;
            this.publishingGroupControl.Text = "Veröffentlichen";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.publishingGridControl);
            this.panelControl1.Location = new System.Drawing.Point(31, 63);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(261, 317);
            this.panelControl1.TabIndex = 0;
            // 
            // publishingGridControl
            // 
            this.publishingGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publishingGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridControl.Location = new System.Drawing.Point(0, 0);
            this.publishingGridControl.MainView = this.publishingGridView;
            this.publishingGridControl.Name = "publishingGridControl";
            this.publishingGridControl.Size = new System.Drawing.Size(261, 317);
            this.publishingGridControl.TabIndex = 3;
            this.publishingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.publishingGridView});
            // 
            // publishingGridView
            // 
            this.publishingGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.publishingIDGridColumn,
            this.publishingTypeGridColumn,
            this.publishingDateGridColumn,
            this.publishingPathGridColumn});
            this.publishingGridView.EmptyText = "Keine Elemente";
            this.publishingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.publishingGridView.GridControl = this.publishingGridControl;
            this.publishingGridView.Name = "publishingGridView";
            this.publishingGridView.OptionsBehavior.Editable = false;
            this.publishingGridView.OptionsCustomization.AllowColumnMoving = false;
            this.publishingGridView.OptionsCustomization.AllowFilter = false;
            this.publishingGridView.OptionsCustomization.AllowGroup = false;
            this.publishingGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.publishingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.publishingGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.publishingGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.publishingGridView.OptionsView.EnableAppearanceOddRow = true;
            this.publishingGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.publishingGridView.OptionsView.ShowGroupPanel = false;
            this.publishingGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.publishingGridView.OptionsView.ShowIndicator = false;
            this.publishingGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.publishingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.publishingGridView_SelectionChanged);
            this.publishingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.publishingGridView_FocusedRowChanged);
            this.publishingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.publishingGridView_CustomColumnDisplayText);
            // 
            // publishingIDGridColumn
            // 
            this.publishingIDGridColumn.Caption = "ID";
            this.publishingIDGridColumn.FieldName = "ID";
            this.publishingIDGridColumn.Name = "publishingIDGridColumn";
            this.publishingIDGridColumn.OptionsColumn.AllowMove = false;
            this.publishingIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingIDGridColumn.OptionsColumn.AllowSize = false;
            this.publishingIDGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingIDGridColumn.Visible = true;
            this.publishingIDGridColumn.VisibleIndex = 0;
            this.publishingIDGridColumn.Width = 80;
            // 
            // publishingTypeGridColumn
            // 
            this.publishingTypeGridColumn.Caption = "Typ";
            this.publishingTypeGridColumn.FieldName = "Type";
            this.publishingTypeGridColumn.Name = "publishingTypeGridColumn";
            this.publishingTypeGridColumn.OptionsColumn.AllowMove = false;
            this.publishingTypeGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingTypeGridColumn.OptionsColumn.AllowSize = false;
            this.publishingTypeGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingTypeGridColumn.Visible = true;
            this.publishingTypeGridColumn.VisibleIndex = 1;
            this.publishingTypeGridColumn.Width = 80;
            // 
            // publishingDateGridColumn
            // 
            this.publishingDateGridColumn.Caption = "Datum";
            this.publishingDateGridColumn.FieldName = "Date";
            this.publishingDateGridColumn.Name = "publishingDateGridColumn";
            this.publishingDateGridColumn.OptionsColumn.AllowMove = false;
            this.publishingDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingDateGridColumn.OptionsColumn.AllowSize = false;
            this.publishingDateGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingDateGridColumn.Visible = true;
            this.publishingDateGridColumn.VisibleIndex = 2;
            this.publishingDateGridColumn.Width = 140;
            // 
            // publishingPathGridColumn
            // 
            this.publishingPathGridColumn.Caption = "Pfad";
            this.publishingPathGridColumn.FieldName = "Path";
            this.publishingPathGridColumn.Name = "publishingPathGridColumn";
            this.publishingPathGridColumn.Visible = true;
            this.publishingPathGridColumn.VisibleIndex = 3;
            this.publishingPathGridColumn.Width = 20;
            // 
            // pagesTabPage
            // 
            this.pagesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pagesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.pagesTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
            this.pagesTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.pagesTabPage.Name = "pagesTabPage";
            this.pagesTabPage.Size = new System.Drawing.Size(424, 419);
            this.pagesTabPage.Text = "Seiten";
            // 
            // myGroupControlForArrowDialogs1
            // 
            this.myGroupControlForArrowDialogs1.Controls.Add(this.myPanelControl2);
            this.myGroupControlForArrowDialogs1.Controls.Add(this.CmdRemovePage);
            this.myGroupControlForArrowDialogs1.Controls.Add(this.CmdRemoveAllPages);
            this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
            this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(424, 419);
            this.myGroupControlForArrowDialogs1.TabIndex = 4;
            this.myGroupControlForArrowDialogs1.Text = "Seiten";
            // 
            // myPanelControl2
            // 
            this.myPanelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myPanelControl2.Appearance.Options.UseBackColor = true;
            this.myPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl2.Controls.Add(this.pagesGridControl);
            this.myPanelControl2.Location = new System.Drawing.Point(31, 63);
            this.myPanelControl2.Name = "myPanelControl2";
            this.myPanelControl2.Size = new System.Drawing.Size(261, 317);
            this.myPanelControl2.TabIndex = 0;
            // 
            // pagesGridControl
            // 
            this.pagesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridControl.Location = new System.Drawing.Point(0, 0);
            this.pagesGridControl.MainView = this.pagesGridView;
            this.pagesGridControl.Name = "pagesGridControl";
            this.pagesGridControl.Size = new System.Drawing.Size(261, 317);
            this.pagesGridControl.TabIndex = 3;
            this.pagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pagesGridView});
            // 
            // pagesGridView
            // 
            this.pagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageIDColumn,
            this.pageDateColumn,
            this.pageOutputColumn,
            this.pageGridColumn,
            this.pagePathColumn});
            this.pagesGridView.EmptyText = "Keine Elemente";
            this.pagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.pagesGridView.GridControl = this.pagesGridControl;
            this.pagesGridView.Name = "pagesGridView";
            this.pagesGridView.OptionsBehavior.Editable = false;
            this.pagesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.pagesGridView.OptionsCustomization.AllowFilter = false;
            this.pagesGridView.OptionsCustomization.AllowGroup = false;
            this.pagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.pagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pagesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.pagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.pagesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.pagesGridView.OptionsView.ShowGroupPanel = false;
            this.pagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.pagesGridView.OptionsView.ShowIndicator = false;
            this.pagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.pagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.pagesGridView_SelectionChanged);
            this.pagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.pagesGridView_FocusedRowChanged);
            this.pagesGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.pagesGridView_CustomColumnDisplayText);
            // 
            // pageIDColumn
            // 
            this.pageIDColumn.Caption = "ID";
            this.pageIDColumn.FieldName = "ID";
            this.pageIDColumn.Name = "pageIDColumn";
            this.pageIDColumn.OptionsColumn.AllowMove = false;
            this.pageIDColumn.OptionsColumn.AllowShowHide = false;
            this.pageIDColumn.OptionsColumn.AllowSize = false;
            this.pageIDColumn.OptionsColumn.FixedWidth = true;
            this.pageIDColumn.Visible = true;
            this.pageIDColumn.VisibleIndex = 0;
            this.pageIDColumn.Width = 80;
            // 
            // pageDateColumn
            // 
            this.pageDateColumn.Caption = "Datum";
            this.pageDateColumn.FieldName = "Date";
            this.pageDateColumn.Name = "pageDateColumn";
            this.pageDateColumn.OptionsColumn.AllowMove = false;
            this.pageDateColumn.OptionsColumn.AllowShowHide = false;
            this.pageDateColumn.OptionsColumn.AllowSize = false;
            this.pageDateColumn.OptionsColumn.FixedWidth = true;
            this.pageDateColumn.Visible = true;
            this.pageDateColumn.VisibleIndex = 1;
            this.pageDateColumn.Width = 140;
            // 
            // pageOutputColumn
            // 
            this.pageOutputColumn.Caption = "Ausgabe";
            this.pageOutputColumn.FieldName = "Output";
            this.pageOutputColumn.Name = "pageOutputColumn";
            this.pageOutputColumn.OptionsColumn.AllowMove = false;
            this.pageOutputColumn.OptionsColumn.AllowShowHide = false;
            this.pageOutputColumn.OptionsColumn.AllowSize = false;
            this.pageOutputColumn.OptionsColumn.FixedWidth = true;
            this.pageOutputColumn.Visible = true;
            this.pageOutputColumn.VisibleIndex = 2;
            this.pageOutputColumn.Width = 70;
            // 
            // pageGridColumn
            // 
            this.pageGridColumn.Caption = "Vorschau";
            this.pageGridColumn.FieldName = "Preview";
            this.pageGridColumn.Name = "pageGridColumn";
            this.pageGridColumn.OptionsColumn.AllowMove = false;
            this.pageGridColumn.OptionsColumn.AllowShowHide = false;
            this.pageGridColumn.OptionsColumn.AllowSize = false;
            this.pageGridColumn.OptionsColumn.FixedWidth = true;
            this.pageGridColumn.Visible = true;
            this.pageGridColumn.VisibleIndex = 3;
            this.pageGridColumn.Width = 70;
            // 
            // pagePathColumn
            // 
            this.pagePathColumn.Caption = "Pfad";
            this.pagePathColumn.FieldName = "Path";
            this.pagePathColumn.Name = "pagePathColumn";
            this.pagePathColumn.Visible = true;
            this.pagePathColumn.VisibleIndex = 4;
            this.pagePathColumn.Width = 20;
            // 
            // CmdRemovePage
            // 
            this.CmdRemovePage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemovePage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemovePage.Appearance.Options.UseFont = true;
            this.CmdRemovePage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemovePage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePage.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePage.Location = new System.Drawing.Point(300, 63);
            this.CmdRemovePage.Name = "CmdRemovePage";
            this.CmdRemovePage.Size = new System.Drawing.Size(92, 28);
            this.CmdRemovePage.TabIndex = 1;
            this.CmdRemovePage.Text = "&Entfernen";
            this.CmdRemovePage.WantDrawFocusRectangle = true;
            this.CmdRemovePage.Click += new System.EventHandler(this.CmdRemovePage_Click);
            // 
            // CmdRemoveAllPages
            // 
            this.CmdRemoveAllPages.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemoveAllPages.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemoveAllPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemoveAllPages.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemoveAllPages.Appearance.Options.UseFont = true;
            this.CmdRemoveAllPages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemoveAllPages.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllPages.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllPages.Location = new System.Drawing.Point(300, 98);
            this.CmdRemoveAllPages.Name = "CmdRemoveAllPages";
            this.CmdRemoveAllPages.Size = new System.Drawing.Size(92, 28);
            this.CmdRemoveAllPages.TabIndex = 2;
            this.CmdRemoveAllPages.Text = "&Alle entf.";
            this.CmdRemoveAllPages.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
            this.CmdRemoveAllPages.WantDrawFocusRectangle = true;
            this.CmdRemoveAllPages.Click += new System.EventHandler(this.CmdRemoveAllPages_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 419);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(654, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // InternalListsAndQueuesForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdOK;
            this.ClientSize = new System.Drawing.Size(654, 463);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.webSettingsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(595, 491);
            this.Name = "InternalListsAndQueuesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interne Listen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedWebSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.AdvancedWebSettingsForm_Load);
            this.Shown += new System.EventHandler(this.InternalListsAndQueuesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.renderingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).EndInit();
            this.renderingGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).EndInit();
            this.myPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).EndInit();
            this.publishingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).EndInit();
            this.publishingGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).EndInit();
            this.pagesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
            this.myGroupControlForArrowDialogs1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl2)).EndInit();
            this.myPanelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
