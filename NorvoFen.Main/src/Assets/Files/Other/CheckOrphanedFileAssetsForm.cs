/*
 * Lists the project's file assets that nothing references and that are not protected, and lets the
 * user open or delete them. When the form is shown, it adds the red row rule and starts a scan.
 * The background worker walks all file asset IDs, tests each with processItem, and reports each
 * hit as progress; the progress handler appends it to the list bound to the grid. Rescan repeats
 * this path with a fresh empty list. Deleting removes assets both from the project and from that
 * list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Data.Caching;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.Main.Assets.Files.Other
{
	public class CheckOrphanedFileAssetsForm : DevExpressXtraFormBase
	{
		private System.ComponentModel.IContainer components;
		private MyPanelControl panelControl1;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonRescan;
		private MySimpleButton buttonSelectAll;
		private MySimpleButton buttonDelete;
		private MySimpleButton buttonOpen;
		private MyGridControl filesGridControl;
		private MyGridView filesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn folderGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
		/// <summary>
		/// The three hidden columns bind the raw FileExists, FileSize and FileChangeDate values;
		/// the red row rule looks up the FileExists column by its field name.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
		private FormBottomPanel formBottomPanel1;

		public CheckOrphanedFileAssetsForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				filesGridView.Init();
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				bool rowSelected = filesGridView.SelectedRowsCount > 0;
				bool exactlyOneRowSelected = filesGridView.SelectedRowsCount == 1;

				// Select all is enabled only while some row is still unselected. With 4 rows and 4
				// selected it turns off; with 4 rows and 3 selected it stays on.
				buttonSelectAll.Enabled = (filesGridView.RowCount > 0) && (filesGridView.RowCount != filesGridView.SelectedRowsCount);
				buttonOpen.Enabled = exactlyOneRowSelected;
				buttonDelete.Enabled = rowSelected;

				if (buttonOpen.Enabled)
				{
					WebFileAsset fileAsset = (WebFileAsset)filesGridView.GetRow(filesGridView.GetSelectedRows()[0]);
					// Open also needs a source path whose file exists on disk, checked through
					// ZlpIOHelper on every update.
					buttonOpen.Enabled = fileAsset.SourceFilePath != null && ZlpIOHelper.FileExists(fileAsset.SourceFilePath.FullName);
				}
			}
		}

		private void scanAsync()
		{
			// A new empty List replaces the data source first, so add and doDeleteSelectedItems
			// can cast the data source to that list type to append or remove items.
			filesGridControl.DataSource = new System.Collections.Generic.List<WebFileAsset>();
			filesGridView.RefreshData();

			PerformUpdateUI();

			BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
			parameters.Worker = (sender, e) =>
			{
				BackgroundWorkerLongProgress lngProgress = (BackgroundWorkerLongProgress)sender;

				var fileAssetIDs = MainHost.Instance.WebProject.AssetManager.GetAllFileAssetIDs();
				if (fileAssetIDs != null)
				{
					foreach (int fileAssetId in fileAssetIDs)
					{
						if (lngProgress.CancellationPending)
						{
							e.Cancel = true;
							return;
						}
						WebFileAsset fileAsset = MainHost.Instance.WebProject.AssetManager.GetFileAssetByID(fileAssetId, DataCacheUsage.DefaultCaching);
						lngProgress.SetProgressText(string.Format(Properties.Resources.Str_UIAssets_FileIsBeingChecked, fileAsset.Name));

						bool valueForItem = processItem(fileAsset);
						if (valueForItem)
						{
							// The asset travels as the progress user state; the percentage of 0 is
							// not read by the progress handler.
							lngProgress.ReportProgress(0, fileAsset);
						}
					}
				}
			};
			parameters.ProgressChanged = (sender, e) =>
			{
				var item = e.UserState as WebFileAsset;
				add(item);
			};
			parameters.CancellationMode = ProgressCancellationMode.NonCancelable;
			// The block is empty. The progress object receives the parameters only here, so the
			// scan runs between its construction and disposal, and the row check below reads what
			// it added.
			using (new BackgroundWorkerLongProgressGui(parameters))
			{
			}

			// An empty result shows the all-referenced message and closes the dialog as cancelled;
			// a rescan that finds nothing closes it as well.
			if (filesGridView.RowCount <= 0)
			{
				MainHost.Instance.MessageBoxShow(this, Properties.Resources.Str_UIAssets_AllFilesAreReferenced, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private static bool processItem(WebFileAsset fileAsset)
		{
			// Protected files are never listed, even when nothing references them.
			if (fileAsset.IsNotDeletable)
			{
				return false;
			}

			bool isBeingReferenced = MainHost.Instance.WebProject.AssetManager.IsFileAssetBeingReferenced(fileAsset);
			// Returns true, meaning the file is listed, only for files the asset manager finds
			// unreferenced.
			return !isBeingReferenced;
		}

		private void add(WebFileAsset fileAsset)
		{
			var dataSource = (System.Collections.Generic.List<WebFileAsset>)filesGridControl.DataSource;
			dataSource.Add(fileAsset);
			filesGridView.RefreshData();
		}

		private void makeRedConditions()
		{
			DevExpress.XtraGrid.StyleFormatCondition redCondition = new DevExpress.XtraGrid.StyleFormatCondition();
			redCondition.Appearance.ForeColor = System.Drawing.Color.Red;
			redCondition.Appearance.Options.UseForeColor = true;
			redCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			redCondition.Column = filesGridView.Columns["FileExists"];
			redCondition.Value1 = false;
			// The rule applies to the whole row, so every row whose FileExists value equals false
			// is drawn in red.
			redCondition.ApplyToRow = true;
			filesGridView.FormatConditions.Add(redCondition);
		}

		private void doDeleteSelectedItems()
		{
			// The selected rows are copied to a list first, because removing assets from the data
			// source would shift the row handles that are still to be read.
			System.Collections.Generic.List<WebFileAsset> rowsToDelete = filesGridView.GetSelectedRows().Select(rowHandle => (WebFileAsset)filesGridView.GetRow(rowHandle)).ToList();
			var dataSource = (System.Collections.Generic.List<WebFileAsset>)filesGridControl.DataSource;
			foreach (WebFileAsset fileAsset in rowsToDelete)
			{
				fileAsset.Delete();
				dataSource.Remove(fileAsset);
			}

			filesGridView.RefreshData();
		}

		private void CheckOrphanedFileAssetsForm_Load(object sender, EventArgs e)
		{
			// Passes a suggested zoom of 60 percent to the persistence helper, then centres the
			// form on its parent.
			WinFormsPersistanceHelper.ZoomForm(this, new RestoreInformation() { SuggestZoomPercent = 60 });
			CenterToParent();
		}

		private void CheckOrphanedFileAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
		{
			makeRedConditions();
			scanAsync();
		}

		private void fileListView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes the button states before the check, so a double click opens the file only
			// when exactly one row is selected and its file exists on disk.
			PerformUpdateUI();

			if (buttonOpen.Enabled)
			{
				buttonOpen.PerformClick();
			}
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			// Reads the first selected row. The button is enabled only when exactly one row is
			// selected, so this is that row.
			WebFileAsset fileAsset = (WebFileAsset)filesGridView.GetRow(filesGridView.GetSelectedRows()[0]);
			Main.AssetManagementFilesForm.StartEditingAssetExternally(fileAsset);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (filesGridView.SelectedRowsCount > 0)
			{
				foreach (int elementRow in filesGridView.GetSelectedRows())
				{
					WebFileAsset fileAsset = (WebFileAsset)filesGridView.GetRow(elementRow);
					using (MainHost.Instance.WebProject.LockManager.Lock(fileAsset))
					{
					}
				}

				// One selected row picks the singular question and button text; any larger count
				// picks the plural ones.
				string question = filesGridView.SelectedRowsCount == 1 ? Properties.Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFile : Properties.Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFiles;
				string buttonDelete = filesGridView.SelectedRowsCount == 1 ? Properties.Resources.SR_DeleteFile : Properties.Resources.SR_DeleteFiles;

				var messageBoxInformation = new MyMessageBoxInformation();
				messageBoxInformation.Owner = this;
				messageBoxInformation.Text = question;
				messageBoxInformation.Caption = RuntimeBaseConfiguration.ApplicationTitle;
				messageBoxInformation.Buttons = MessageBoxButtons.YesNo;
				messageBoxInformation.Icon = MessageBoxIcon.Question;
				// The second button, No, is preselected.
				messageBoxInformation.DefaultButton = MessageBoxDefaultButton.Button2;
				messageBoxInformation.SetButtonText(DialogResult.Yes, buttonDelete);
				messageBoxInformation.SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel);

				if (MainHost.Instance.MessageBoxShow(messageBoxInformation) == DialogResult.Yes)
				{
					doDeleteSelectedItems();
				}

				PerformUpdateUI();
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			filesGridView.SelectAll();
		}

		private void buttonRescan_Click(object sender, EventArgs e)
		{
			scanAsync();
		}

		private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void filesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Size and date columns display formatted text, so sorting compares the raw FileSize and
		/// FileChangeDate values of the two rows. Sizes 2048 and 10240 compare as numbers, where
		/// the text of the two could sort the other way.
		/// </summary>
		private void filesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
		{
			if (e.Column == sizeGridColumn)
			{
				// ListSourceRowIndex indexes the data source list directly, so the cast relies on
				// the List set by scanAsync.
				WebFileAsset fileAsset1 = (WebFileAsset)((System.Collections.Generic.List<WebFileAsset>)filesGridView.DataSource)[e.ListSourceRowIndex1];
				WebFileAsset fileAsset2 = (WebFileAsset)((System.Collections.Generic.List<WebFileAsset>)filesGridView.DataSource)[e.ListSourceRowIndex2];
				e.Handled = true;
				e.Result = Comparer.Default.Compare(fileAsset1.FileSize, fileAsset2.FileSize);
			}
			else if (e.Column == modifiedAtGridColumn)
			{
				WebFileAsset fileAsset1 = (WebFileAsset)((System.Collections.Generic.List<WebFileAsset>)filesGridView.DataSource)[e.ListSourceRowIndex1];
				WebFileAsset fileAsset2 = (WebFileAsset)((System.Collections.Generic.List<WebFileAsset>)filesGridView.DataSource)[e.ListSourceRowIndex2];
				e.Handled = true;
				e.Result = Comparer.Default.Compare(fileAsset1.FileChangeDate, fileAsset2.FileChangeDate);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The default sort puts the newest change first, on the custom-sorted date column.
		/// </summary>
		private void InitializeComponent()
		{
			panelControl1 = new MyPanelControl();
			filesGridControl = new MyGridControl();
			filesGridView = new MyGridView();
			folderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
			nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
			nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
			buttonRescan = new MySimpleButton();
			buttonSelectAll = new MySimpleButton();
			buttonDelete = new MySimpleButton();
			buttonOpen = new MySimpleButton();
			buttonCancel = new MySimpleButton();
			formBottomPanel1 = new FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)filesGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)filesGridView).BeginInit();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			//
			// panelControl1
			//
			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(filesGridControl);
			panelControl1.Controls.Add(buttonRescan);
			panelControl1.Controls.Add(buttonSelectAll);
			panelControl1.Controls.Add(buttonDelete);
			panelControl1.Controls.Add(buttonOpen);
			panelControl1.Dock = DockStyle.Fill;
			panelControl1.Location = new System.Drawing.Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Padding = new Padding(16);
			panelControl1.Size = new System.Drawing.Size(570, 381);
			panelControl1.TabIndex = 0;
			//
			// filesGridControl
			//
			filesGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			filesGridControl.Location = new System.Drawing.Point(16, 16);
			filesGridControl.MainView = filesGridView;
			filesGridControl.Name = "filesGridControl";
			filesGridControl.Size = new System.Drawing.Size(422, 347);
			filesGridControl.TabIndex = 0;
			filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { filesGridView });
			//
			// filesGridView
			//
			filesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				folderGridColumn,
				nameGridColumn,
				sizeGridColumn,
				modifiedAtGridColumn,
				nonVisibleFileExists,
				nonVisibleSizeNumeric,
				nonVisibleFileChangeDate });
			filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			filesGridView.GridControl = filesGridControl;
			filesGridView.Name = "filesGridView";
			filesGridView.OptionsBehavior.Editable = false;
			filesGridView.OptionsCustomization.AllowColumnMoving = false;
			filesGridView.OptionsCustomization.AllowFilter = false;
			filesGridView.OptionsCustomization.AllowGroup = false;
			filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
			filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			filesGridView.OptionsSelection.MultiSelect = true;
			filesGridView.OptionsSelection.UseIndicatorForSelection = false;
			filesGridView.OptionsView.EnableAppearanceEvenRow = true;
			filesGridView.OptionsView.EnableAppearanceOddRow = true;
			filesGridView.OptionsView.ShowGroupPanel = false;
			filesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			filesGridView.OptionsView.ShowIndicator = false;
			filesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending) });
			filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(filesGridView_SelectionChanged);
			filesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(filesGridView_FocusedRowChanged);
			filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(filesGridView_CustomColumnSort);
			filesGridView.DoubleClick += new EventHandler(fileListView_DoubleClick);
			//
			// folderGridColumn
			//
			folderGridColumn.Caption = "Ordner";
			folderGridColumn.FieldName = "VisualPath";
			folderGridColumn.Name = "folderGridColumn";
			folderGridColumn.Visible = true;
			folderGridColumn.VisibleIndex = 0;
			folderGridColumn.Width = 138;
			//
			// nameGridColumn
			//
			nameGridColumn.Caption = "Datei";
			nameGridColumn.FieldName = "Name";
			nameGridColumn.Name = "nameGridColumn";
			nameGridColumn.Visible = true;
			nameGridColumn.VisibleIndex = 1;
			nameGridColumn.Width = 138;
			//
			// sizeGridColumn
			//
			sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
			sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			sizeGridColumn.Caption = "Größe";
			sizeGridColumn.FieldName = "PrintableFileSize";
			sizeGridColumn.MinWidth = 10;
			sizeGridColumn.Name = "sizeGridColumn";
			sizeGridColumn.OptionsColumn.AllowSize = false;
			sizeGridColumn.OptionsColumn.FixedWidth = true;
			sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			sizeGridColumn.Visible = true;
			sizeGridColumn.VisibleIndex = 2;
			sizeGridColumn.Width = 80;
			//
			// modifiedAtGridColumn
			//
			modifiedAtGridColumn.Caption = "Geändert";
			modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
			modifiedAtGridColumn.MinWidth = 10;
			modifiedAtGridColumn.Name = "modifiedAtGridColumn";
			modifiedAtGridColumn.OptionsColumn.AllowSize = false;
			modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
			modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			modifiedAtGridColumn.Visible = true;
			modifiedAtGridColumn.VisibleIndex = 3;
			modifiedAtGridColumn.Width = 120;
			//
			// nonVisibleFileExists
			//
			nonVisibleFileExists.Caption = "nonVisibleFileExists";
			nonVisibleFileExists.FieldName = "FileExists";
			nonVisibleFileExists.Name = "nonVisibleFileExists";
			//
			// nonVisibleSizeNumeric
			//
			nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
			nonVisibleSizeNumeric.FieldName = "FileSize";
			nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
			//
			// nonVisibleFileChangeDate
			//
			nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
			nonVisibleFileChangeDate.FieldName = "FileChangeDate";
			nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
			//
			// buttonRescan
			//
			buttonRescan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonRescan.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonRescan.Appearance.Options.UseFont = true;
			buttonRescan.Location = new System.Drawing.Point(446, 132);
			buttonRescan.Name = "buttonRescan";
			buttonRescan.Size = new System.Drawing.Size(108, 28);
			buttonRescan.TabIndex = 4;
			buttonRescan.Text = "Aktualisieren";
			buttonRescan.WantDrawFocusRectangle = true;
			buttonRescan.Click += new EventHandler(buttonRescan_Click);
			//
			// buttonSelectAll
			//
			buttonSelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonSelectAll.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonSelectAll.Appearance.Options.UseFont = true;
			buttonSelectAll.Location = new System.Drawing.Point(446, 97);
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.Size = new System.Drawing.Size(108, 28);
			buttonSelectAll.TabIndex = 3;
			buttonSelectAll.Text = "Alles ausw.";
			buttonSelectAll.WantDrawFocusRectangle = true;
			buttonSelectAll.Click += new EventHandler(buttonSelectAll_Click);
			//
			// buttonDelete
			//
			buttonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonDelete.Appearance.Options.UseFont = true;
			buttonDelete.Location = new System.Drawing.Point(446, 51);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new System.Drawing.Size(108, 28);
			buttonDelete.TabIndex = 2;
			buttonDelete.Text = "Löschen";
			buttonDelete.WantDrawFocusRectangle = true;
			buttonDelete.Click += new EventHandler(buttonDelete_Click);
			//
			// buttonOpen
			//
			buttonOpen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonOpen.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonOpen.Appearance.Options.UseFont = true;
			buttonOpen.Location = new System.Drawing.Point(446, 16);
			buttonOpen.Name = "buttonOpen";
			buttonOpen.Size = new System.Drawing.Size(108, 28);
			buttonOpen.TabIndex = 1;
			buttonOpen.Text = "Öffnen";
			buttonOpen.WantDrawFocusRectangle = true;
			buttonOpen.Click += new EventHandler(buttonOpen_Click);
			//
			// buttonCancel
			//
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(463, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(93, 28);
			buttonCancel.TabIndex = 5;
			buttonCancel.Text = "Schließen";
			buttonCancel.WantDrawFocusRectangle = true;
			//
			// formBottomPanel1
			//
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Dock = DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 381);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(570, 44);
			formBottomPanel1.TabIndex = 9;
			//
			// CheckOrphanedFileAssetsForm
			//
			AcceptButton = buttonCancel;
			Appearance.BackColor = System.Drawing.SystemColors.Control;
			Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(570, 425);
			Controls.Add(panelControl1);
			Controls.Add(formBottomPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(576, 453);
			Name = "CheckOrphanedFileAssetsForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Nicht verwendete Dateien suchen";
			FormClosing += new FormClosingEventHandler(CheckOrphanedFileAssetsForm_FormClosing);
			Load += new EventHandler(CheckOrphanedFileAssetsForm_Load);
			Shown += new EventHandler(CheckOrphanedImageAssetsForm_Shown);
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)filesGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)filesGridView).EndInit();
			formBottomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
