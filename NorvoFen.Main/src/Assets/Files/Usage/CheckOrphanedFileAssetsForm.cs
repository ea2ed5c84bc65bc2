/*
 * Lists the file assets of the current project that the orphan check reports, and lets the user
 * open one in an external editor or delete a selection of them. Showing the dialog adds the
 * red-row rule and starts scanAsync, which swaps in an empty list and runs the check behind a
 * blocking progress window. Each reported asset is passed to the UI thread and appended by add().
 * After a scan, the grid's DataSource is a List<WebFileAsset>, and add, doDeleteSelectedItems and
 * the custom sort cast it directly. DoUpdateUI turns the current selection into the enabled state
 * of the Open, Delete and Select All buttons, and it is re-run after selection, focus,
 * double-click and delete.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files.Usages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Assets.Files.Usage;

/// <summary>
/// Modal dialog with a fixed border, closed by the Schliessen button, which is both its accept and
/// its cancel button and returns DialogResult.Cancel.
/// </summary>
public class CheckOrphanedFileAssetsForm : DevExpressXtraFormBase
{
    private MyPanelControl panelControl1;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonRescan;
    private MySimpleButton buttonSelectAll;
    private MySimpleButton buttonDelete;
    private MySimpleButton buttonOpen;
    private MyGridControl filesGridControl;
    private MyGridView filesGridView;
    private GridColumn folderGridColumn;
    private GridColumn nameGridColumn;
    private GridColumn sizeGridColumn;
    private GridColumn modifiedAtGridColumn;
    /// <summary>
    /// The three nonVisible columns have no Visible setting in the designer, so they stay hidden;
    /// the red-row rule finds the FileExists column by its field name.
    /// </summary>
    private GridColumn nonVisibleFileExists;
    private GridColumn nonVisibleSizeNumeric;
    private GridColumn nonVisibleFileChangeDate;
    private FormBottomPanel formBottomPanel1;
    private FormTopHorizontalLine formTopHorizontalLine;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Grid setup through Init runs only at run time, so the designer can construct the form
    /// without the application host.
    /// </summary>
    public CheckOrphanedFileAssetsForm()
    {
        InitializeComponent();

        if (! DesignModeHelper.IsDesignMode)
        {
            filesGridView.Init();
        }
    }

    /// <summary>
    /// Skipped in the designer and while the application is shutting down, so the controls and
    /// MainHost are never touched at those times.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
        if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // SelectedRowsCount drives all three buttons; with a multi-selection of three
                // rows, Delete is enabled and Open is not.
                bool isAnythingSelected = filesGridView.SelectedRowsCount > 0;
                bool isOneItemSelected = filesGridView.SelectedRowsCount == 1;

                // Select All is enabled only when there are rows and not all of them are selected
                // already.
                buttonSelectAll.Enabled = filesGridView.RowCount > 0 && filesGridView.RowCount != filesGridView.SelectedRowsCount;
                buttonOpen.Enabled = isOneItemSelected;
                buttonDelete.Enabled = isAnythingSelected;

                // Open is offered only for one selected row whose source file is still on disk;
                // rows for missing files, shown in red, cannot be opened.
                if (buttonOpen.Enabled)
                {
                    // Index 0 is the only selected row here, because Open stays enabled only when
                    // exactly one row is selected.
                    var webFileAsset = (WebFileAsset)filesGridView.GetRow(filesGridView.GetSelectedRows()[0]);

                    buttonOpen.Enabled = webFileAsset.SourceFilePath != null
                        && ZlpIOHelper.FileExists(webFileAsset.SourceFilePath.FullName);
                }
            }
        }
    }

    #region Scanning

    private void scanAsync()
    {
        // A fresh list replaces any earlier result so a rescan starts empty; add() relies on
        // DataSource being this List<WebFileAsset> and casts it.
        filesGridControl.DataSource = new List<WebFileAsset>();
        filesGridView.RefreshData();
        PerformUpdateUI();

        var backgroundWorkerLongProgressGuiParameters = new BackgroundWorkerLongProgressGuiParameters();

        // Runs on the worker thread, so it only reports progress text and matches and never
        // touches the grid.
        backgroundWorkerLongProgressGuiParameters.Worker = (sender, _) =>
        {
            var bw = (BackgroundWorkerLongProgress)sender;
            // The cancelable token from the worker lets the progress window's cancel stop the
            // check early; assets already reported stay in the list.
            FileAssetUsageDeterminationController.CheckForOrphans(
                MainHost.Instance.Project, bw.GetCancelable(), orphanCheck =>
                {
                    // One callback can carry a progress asset, a match, or both, so both fields
                    // are checked separately.
                    if (orphanCheck.ProgressAsset != null)
                    {
                        bw.SetProgressText(string.Format(Resources.Str_UIAssets_ImageIsBeingChecked, orphanCheck.ProgressAsset.Name));
                    }
                    if (orphanCheck.MatchAsset != null)
                    {
                        // Matches are handed to the UI thread through ReportProgress rather than
                        // added here, because the grid's list must only be touched on the UI
                        // thread; the percentage argument is unused and always 0.
                        bw.ReportProgress(0, orphanCheck.MatchAsset);
                    }
                });
        };

        // Runs on the UI thread for each match, in the order the worker reported them.
        backgroundWorkerLongProgressGuiParameters.ProgressChanged = (_, e) =>
        {
            var imageAsset = (WebFileAsset)e.UserState;
            this.add(imageAsset);
        };

        backgroundWorkerLongProgressGuiParameters.CancellationMode = (ProgressCancellationMode.Cancelable);

        // The using block is empty on purpose: constructing the progress GUI runs the worker and
        // blocks until it finishes or is cancelled, so the row-count check below sees every asset
        // reported by the scan.
        using (new BackgroundWorkerLongProgressGui(backgroundWorkerLongProgressGuiParameters))
        {

        }

        // Reached after the scan ends, including after cancellation; an empty result closes the
        // whole dialog with Cancel, so a rescan that finds nothing also dismisses the form.
        if (filesGridView.RowCount <= 0)
        {
            MainHost.Instance.MessageBoxShow(this,
                Resources.Str_UIAssets_AllFilesAreReferenced,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            // Setting DialogResult before Close gives the caller Cancel, the same result as the
            // Schliessen button.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    /// <summary>
    /// Appends one asset and refreshes the view; the current sort, newest first by default, decides
    /// where the new row appears.
    /// </summary>
    private void add(WebFileAsset fileAsset)
    {
        // Assumes scanAsync has already replaced DataSource with a List<WebFileAsset>; before the
        // first scan, DataSource is not set by the designer.
        var dataSource = (List<WebFileAsset>)filesGridControl.DataSource;
        dataSource.Add(fileAsset);
        filesGridView.RefreshData();
    }

    #endregion

    /// <summary>
    /// Colors a whole row red when its hidden FileExists column is false. It looks the column up by
    /// field name, so that hidden column must stay in the view.
    /// </summary>
    private void makeRedConditions()
    {
        var formatConditionRow = new StyleFormatCondition
        {
            Appearance = { ForeColor = Color.Red, Options = { UseForeColor = true } },
            Condition = FormatConditionEnum.Equal,
            Column = filesGridView.Columns["FileExists"],
            Value1 = false,
            ApplyToRow = true,
        };

        filesGridView.FormatConditions.Add(formatConditionRow);
    }

    private void doDeleteSelectedItems()
    {
        // Row objects are collected first because removing items from the data source while still
        // walking row handles would shift the handles.
        var items = filesGridView.GetSelectedRows()
           .Select(rowHandle => (WebFileAsset)filesGridView.GetRow(rowHandle)).ToList();

        // Removing from the same list object that is bound to the grid lets RefreshData show the
        // shorter list without rebinding.
        var dataSource = (List<WebFileAsset>)filesGridControl.DataSource;

        foreach (WebFileAsset item in items)
        {
            // The asset is deleted before it leaves the list; if Delete throws, that item and any
            // later ones stay listed.
            item.Delete();
            dataSource.Remove(item);
        }

        filesGridView.RefreshData();
    }

    /// <summary>
    /// ZoomForm and CenterToParent run in Load, before the form first appears.
    /// </summary>
    private void CheckOrphanedFileAssetsForm_Load(object sender, EventArgs e)
    {
        // Suggests a starting zoom of 60 percent for the dialog, then centers it on its owner.
        this.ZoomForm(new RestoreInformation() { SuggestZoomPercent = 60 });
        this.CenterToParent();
    }

    private void CheckOrphanedFileAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// Formatting is set and the scan started in Shown rather than Load, so the dialog is visible
    /// before the blocking progress window appears over it.
    /// </summary>
    private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
    {
        this.makeRedConditions();
        this.scanAsync();
    }

    /// <summary>
    /// The UI state is refreshed first so a double-click uses the current selection before deciding
    /// whether Open is allowed.
    /// </summary>
    private void fileListView_DoubleClick(object sender, EventArgs e)
    {
        PerformUpdateUI();
        
        if (buttonOpen.Enabled)
        {
            buttonOpen.PerformClick();
        }
    }

    /// <summary>
    /// Relies on DoUpdateUI having enabled Open only for a single selected row whose source file
    /// exists; the double-click path refreshes that state before calling PerformClick.
    /// </summary>
    private void buttonOpen_Click(object sender, EventArgs e)
    {
        var webImageAsset = (WebFileAsset)filesGridView.GetRow(
            filesGridView.GetSelectedRows()[0]);

        AssetManagementFilesForm.StartEditingAssetExternally(webImageAsset);
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
        // With no selection the handler does nothing, so no lock is taken and no confirmation is
        // shown.
        if (filesGridView.SelectedRowsCount > 0)
        {
            foreach (int rowHandle in filesGridView.GetSelectedRows())
            {
                var webFileAsset = (WebFileAsset)filesGridView.GetRow(rowHandle);

                // Each selected asset's lock is taken and released at once, before the
                // confirmation is shown.
                using (MainHost.Instance.Project.LockManager.Lock(webFileAsset))
                {
                }
            }

            // The singular or plural wording is chosen from the count at this moment, and the Yes
            // button's caption follows the same rule.
            string text = filesGridView.SelectedRowsCount == 1
             ? Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFile
             : Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFiles;

            string buttonText = filesGridView.SelectedRowsCount == 1
              ? Resources.SR_DeleteFile
              : Resources.SR_DeleteFiles;

            var information = new MyMessageBoxInformation
            {
                Owner = this,
                Text = text,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, buttonText)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel);

            // The default button is No, so pressing Enter at the confirmation does not delete
            // anything.
            if (MainHost.Instance.MessageBoxShow(information) == DialogResult.Yes)
            {
                doDeleteSelectedItems();
            }

            // Runs whether or not the user confirmed, so the buttons match the list after any
            // removal.
            PerformUpdateUI();
        }
    }

    /// <summary>
    /// The grid's SelectionChanged event then refreshes the buttons, which disables Select All once
    /// every row is selected.
    /// </summary>
    private void buttonSelectAll_Click(object sender, EventArgs e)
    {
        filesGridView.SelectAll();
    }

    /// <summary>
    /// Goes through the same reset as the first scan, so the old rows are dropped even if the new
    /// scan is cancelled.
    /// </summary>
    private void buttonRescan_Click(object sender, EventArgs e)
    {
        scanAsync();
    }

    /// <summary>
    /// Selection and focus changes both refresh the buttons, because a click can move the focus
    /// without changing the selection count.
    /// </summary>
    private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        PerformUpdateUI();
    }

    private void filesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        PerformUpdateUI();
    }

    /// <summary>
    /// The visible size and date columns show formatted text, so sorting them as text would
    /// misorder values (for example "9 KB" after "10 KB"); both compare the raw FileSize and
    /// FileChangeDate instead. Other columns keep the default sort.
    /// </summary>
    private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        // Only the size and date columns are handled here; these are the two columns whose
        // SortMode is Custom in the designer.
        if (e.Column == sizeGridColumn)
        {
            // ListSourceRowIndex values index the underlying list, not visible rows, so they are
            // read straight from the data source.
            var dataSource = (List<WebFileAsset>)filesGridView.DataSource;

            var assetA = dataSource[e.ListSourceRowIndex1];
            var assetB = dataSource[e.ListSourceRowIndex2];

            e.Handled = true;
            // Without Handled set to true the grid ignores Result; a negative Result places row 1
            // before row 2 in ascending order.
            e.Result = Comparer.Default.Compare(assetA.FileSize, assetB.FileSize);
        }
        else if (e.Column == modifiedAtGridColumn)
        {
            var dataSource = (List<WebFileAsset>)filesGridView.DataSource;

            var assetA = dataSource[e.ListSourceRowIndex1];
            var assetB = dataSource[e.ListSourceRowIndex2];

            e.Handled = true;
            // The designer sorts this column in descending order, so the newest FileChangeDate
            // comes first when the dialog opens.
            e.Result = Comparer.Default.Compare(assetA.FileChangeDate, assetB.FileChangeDate);
        }
    }

    #region Dispose

    /// <summary>
    /// components is created by no code here, so it is null unless one is added elsewhere, and only
    /// the base class disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates and lays out the controls. The grid allows multi-select and sorts by the change date
    /// column in descending order. Editing, filtering, grouping and column moving are turned off.
    /// The grid's selection, focus, sort and double-click events and the form's Load, Shown and
    /// FormClosing events are wired to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelControl1 = new MyPanelControl();
        this.filesGridControl = new MyGridControl();
        this.filesGridView = new MyGridView();
        this.folderGridColumn = new GridColumn();
        this.nameGridColumn = new GridColumn();
        this.sizeGridColumn = new GridColumn();
        this.modifiedAtGridColumn = new GridColumn();
        this.nonVisibleFileExists = new GridColumn();
        this.nonVisibleSizeNumeric = new GridColumn();
        this.nonVisibleFileChangeDate = new GridColumn();
        this.buttonRescan = new MySimpleButton();
        this.buttonSelectAll = new MySimpleButton();
        this.buttonDelete = new MySimpleButton();
        this.buttonOpen = new MySimpleButton();
        this.buttonCancel = new MySimpleButton();
        this.formBottomPanel1 = new FormBottomPanel();
        this.formTopHorizontalLine = new FormTopHorizontalLine();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).BeginInit();
        this.formBottomPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelControl1
        // 
        this.panelControl1.Appearance.BackColor = Color.Transparent;
        this.panelControl1.Appearance.Options.UseBackColor = true;
        this.panelControl1.BorderStyle = BorderStyles.NoBorder;
        this.panelControl1.Controls.Add(this.filesGridControl);
        this.panelControl1.Controls.Add(this.buttonRescan);
        this.panelControl1.Controls.Add(this.buttonSelectAll);
        this.panelControl1.Controls.Add(this.buttonDelete);
        this.panelControl1.Controls.Add(this.buttonOpen);
        this.panelControl1.Dock = DockStyle.Fill;
        this.panelControl1.Location = new Point(0, 1);
        this.panelControl1.Name = "panelControl1";
        this.panelControl1.Padding = new Padding(16);
        this.panelControl1.Size = new Size(570, 380);
        this.panelControl1.TabIndex = 0;
        // 
        // filesGridControl
        // 
        this.filesGridControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)));
        this.filesGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridControl.Location = new Point(16, 16);
        this.filesGridControl.MainView = this.filesGridView;
        this.filesGridControl.Name = "filesGridControl";
        this.filesGridControl.Size = new Size(416, 346);
        this.filesGridControl.TabIndex = 0;
        this.filesGridControl.ViewCollection.AddRange(new BaseView[] {
            this.filesGridView});
        // 
        // filesGridView
        // 
        this.filesGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.filesGridView.Columns.AddRange(new GridColumn[] {
            this.folderGridColumn,
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
        this.filesGridView.EmptyText = "Keine Elemente";
        this.filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        this.filesGridView.GridControl = this.filesGridControl;
        this.filesGridView.Name = "filesGridView";
        this.filesGridView.OptionsBehavior.Editable = false;
        this.filesGridView.OptionsCustomization.AllowColumnMoving = false;
        this.filesGridView.OptionsCustomization.AllowFilter = false;
        this.filesGridView.OptionsCustomization.AllowGroup = false;
        this.filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
        this.filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.filesGridView.OptionsSelection.MultiSelect = true;
        this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
        this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
        this.filesGridView.OptionsView.EnableAppearanceOddRow = true;
        this.filesGridView.OptionsView.ShowGroupPanel = false;
        this.filesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
        this.filesGridView.OptionsView.ShowIndicator = false;
        this.filesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
        this.filesGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
        this.filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.filesGridView_SelectionChanged);
        this.filesGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.filesGridView_FocusedRowChanged);
        this.filesGridView.CustomColumnSort += new CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
        this.filesGridView.DoubleClick += new EventHandler(this.fileListView_DoubleClick);
        // 
        // folderGridColumn
        // 
        this.folderGridColumn.Caption = "Ordner";
        this.folderGridColumn.FieldName = "VisualPath";
        this.folderGridColumn.Name = "folderGridColumn";
        this.folderGridColumn.Visible = true;
        this.folderGridColumn.VisibleIndex = 0;
        this.folderGridColumn.Width = 107;
        // 
        // nameGridColumn
        // 
        this.nameGridColumn.Caption = "Datei";
        this.nameGridColumn.FieldName = "Name";
        this.nameGridColumn.Name = "nameGridColumn";
        this.nameGridColumn.Visible = true;
        this.nameGridColumn.VisibleIndex = 1;
        this.nameGridColumn.Width = 107;
        // 
        // sizeGridColumn
        // 
        this.sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
        this.sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sizeGridColumn.Caption = "Größe";
        this.sizeGridColumn.FieldName = "PrintableFileSize";
        this.sizeGridColumn.MinWidth = 80;
        this.sizeGridColumn.Name = "sizeGridColumn";
        this.sizeGridColumn.OptionsColumn.AllowSize = false;
        this.sizeGridColumn.OptionsColumn.FixedWidth = true;
        this.sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        this.sizeGridColumn.Visible = true;
        this.sizeGridColumn.VisibleIndex = 2;
        this.sizeGridColumn.Width = 80;
        // 
        // modifiedAtGridColumn
        // 
        this.modifiedAtGridColumn.Caption = "Geändert";
        this.modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
        this.modifiedAtGridColumn.MinWidth = 140;
        this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
        this.modifiedAtGridColumn.OptionsColumn.AllowSize = false;
        this.modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
        this.modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        this.modifiedAtGridColumn.Visible = true;
        this.modifiedAtGridColumn.VisibleIndex = 3;
        this.modifiedAtGridColumn.Width = 140;
        // 
        // nonVisibleFileExists
        // 
        this.nonVisibleFileExists.Caption = "nonVisibleFileExists";
        this.nonVisibleFileExists.FieldName = "FileExists";
        this.nonVisibleFileExists.Name = "nonVisibleFileExists";
        // 
        // nonVisibleSizeNumeric
        // 
        this.nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
        this.nonVisibleSizeNumeric.FieldName = "FileSize";
        this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
        // 
        // nonVisibleFileChangeDate
        // 
        this.nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
        this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
        this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
        // 
        // buttonRescan
        // 
        this.buttonRescan.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.buttonRescan.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.buttonRescan.Appearance.Options.UseFont = true;
        this.buttonRescan.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.buttonRescan.AppearanceDisabled.Options.UseForeColor = true;
        this.buttonRescan.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonRescan.InternalCaptionOffset = new Point(0, 0);
        this.buttonRescan.InternalImageOffset = new Point(0, 0);
        this.buttonRescan.Location = new Point(440, 127);
        this.buttonRescan.Name = "buttonRescan";
        this.buttonRescan.Size = new Size(108, 26);
        this.buttonRescan.TabIndex = 4;
        this.buttonRescan.Text = "AKTUALISIEREN";
        this.buttonRescan.WantDrawFocusRectangle = true;
        this.buttonRescan.Click += new EventHandler(this.buttonRescan_Click);
        // 
        // buttonSelectAll
        // 
        this.buttonSelectAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.buttonSelectAll.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.buttonSelectAll.Appearance.Options.UseFont = true;
        this.buttonSelectAll.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.buttonSelectAll.AppearanceDisabled.Options.UseForeColor = true;
        this.buttonSelectAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonSelectAll.InternalCaptionOffset = new Point(0, 0);
        this.buttonSelectAll.InternalImageOffset = new Point(0, 0);
        this.buttonSelectAll.Location = new Point(440, 94);
        this.buttonSelectAll.Name = "buttonSelectAll";
        this.buttonSelectAll.Size = new Size(108, 26);
        this.buttonSelectAll.TabIndex = 3;
        this.buttonSelectAll.Text = "ALLES AUSW.";
        this.buttonSelectAll.WantDrawFocusRectangle = true;
        this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);
        // 
        // buttonDelete
        // 
        this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.buttonDelete.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.buttonDelete.Appearance.Options.UseFont = true;
        this.buttonDelete.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.buttonDelete.AppearanceDisabled.Options.UseForeColor = true;
        this.buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonDelete.InternalCaptionOffset = new Point(0, 0);
        this.buttonDelete.InternalImageOffset = new Point(0, 0);
        this.buttonDelete.Location = new Point(440, 49);
        this.buttonDelete.Name = "buttonDelete";
        this.buttonDelete.Size = new Size(108, 26);
        this.buttonDelete.TabIndex = 2;
        this.buttonDelete.Text = "LÖSCHEN";
        this.buttonDelete.WantDrawFocusRectangle = true;
        this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
        // 
        // buttonOpen
        // 
        this.buttonOpen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.buttonOpen.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.buttonOpen.Appearance.Options.UseFont = true;
        this.buttonOpen.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.buttonOpen.AppearanceDisabled.Options.UseForeColor = true;
        this.buttonOpen.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonOpen.InternalCaptionOffset = new Point(0, 0);
        this.buttonOpen.InternalImageOffset = new Point(0, 0);
        this.buttonOpen.Location = new Point(440, 16);
        this.buttonOpen.Name = "buttonOpen";
        this.buttonOpen.Size = new Size(108, 26);
        this.buttonOpen.TabIndex = 1;
        this.buttonOpen.Text = "ÖFFNEN";
        this.buttonOpen.WantDrawFocusRectangle = true;
        this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
        // 
        // buttonCancel
        // 
        this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.buttonCancel.Appearance.Options.UseFont = true;
        this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
        this.buttonCancel.InternalImageOffset = new Point(0, 0);
        this.buttonCancel.Location = new Point(456, 9);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(93, 26);
        this.buttonCancel.TabIndex = 5;
        this.buttonCancel.Text = "SCHLIESSEN";
        this.buttonCancel.WantDrawFocusRectangle = true;
        // 
        // formBottomPanel1
        // 
        this.formBottomPanel1.Controls.Add(this.buttonCancel);
        this.formBottomPanel1.Dock = DockStyle.Bottom;
        this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.formBottomPanel1.Location = new Point(0, 381);
        this.formBottomPanel1.Name = "formBottomPanel1";
        this.formBottomPanel1.Size = new Size(570, 44);
        this.formBottomPanel1.TabIndex = 9;
        // 
        // formTopHorizontalLine
        // 
        this.formTopHorizontalLine.Dock = DockStyle.Top;
        this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.formTopHorizontalLine.Location = new Point(0, 0);
        this.formTopHorizontalLine.Name = "formTopHorizontalLine";
        this.formTopHorizontalLine.Size = new Size(570, 1);
        this.formTopHorizontalLine.TabIndex = 10;
        // 
        // CheckOrphanedFileAssetsForm
        // 
        this.AcceptButton = this.buttonCancel;
        this.Appearance.BackColor = SystemColors.Control;
        this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseFont = true;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(570, 425);
        this.Controls.Add(this.panelControl1);
        this.Controls.Add(this.formBottomPanel1);
        this.Controls.Add(this.formTopHorizontalLine);
        this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new Size(576, 453);
        this.Name = "CheckOrphanedFileAssetsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Nicht verwendete Dateien suchen";
        this.FormClosing += new FormClosingEventHandler(this.CheckOrphanedFileAssetsForm_FormClosing);
        this.Load += new EventHandler(this.CheckOrphanedFileAssetsForm_Load);
        this.Shown += new EventHandler(this.CheckOrphanedImageAssetsForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).EndInit();
        this.formBottomPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
