/*
 * Shows the file assets of one category in a grid and lets the user import, reimport, open, edit,
 * move and delete them, or pick one or several of them as a dialog result. A category change on
 * categoriesControl runs the category handler, which calls reloadGrid. reloadGrid commits modified
 * selected rows before it fetches the category's assets from the project's asset manager and
 * rebinds the grid. DoUpdateUI derives every enabled state from the category, the selected row
 * count and SelectionMode, and handlers call PerformUpdateUI after each change. A caller may set
 * SelectedAsset before showing the form so that Load opens its category and selects it. Afterwards
 * the caller reads WasClosedWithOK and SelectedAsset or SelectedAssets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomRibbonForm;
using SolsaRel.Skinning.CustomSplitContainer;
using NorvoFen.RuntimeGui.ExtendedGrid;
using NorvoFen.RuntimeGui.Progress;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using DevExpress.Data;

namespace NorvoFen.Main.UI.Assets.Files
{
	public class AssetManagementFilesForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Together with _lastCategoryID this lets reloadGrid skip a reload when the same category
		/// is chosen again; while false, the first call always loads.
		/// </summary>
		private bool _wasCalled;
		/// <summary>
		/// Holds the category ID of the last load, with 0 meaning no category.
		/// </summary>
		private int _lastCategoryID = -1;
		private AssetSelectionMode _selectionMode;
		/// <summary>
		/// Decides whether the no-file button is visible, and only in the single-select and
		/// multi-select modes set up in Load.
		/// </summary>
		private bool _enableNoneButton = true;
		private bool _useSimpleLists;
		private bool _showDescriptionColumn;
		/// <summary>
		/// Result list: the SelectedAsset setter fills it before showing, buttonOK_Click refills it
		/// from the grid selection, and buttonNoFile_Click empties it.
		/// </summary>
		private readonly WebFileAssetCollection _selectedAssets = new WebFileAssetCollection();

		#region Construction and Destruction

		public AssetManagementFilesForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Framework

		/// <summary>
		/// Returns early in the designer, while the host exits, or when UuiController declines the
		/// request. The three flags nest: itemSelected needs a category, filesSelected also needs
		/// selected rows, and singleItemSelected needs exactly one. For example, with a category
		/// chosen and 3 rows selected, delete, move and reimport are enabled, while properties,
		/// open and both copy commands are disabled.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode)
				return;

			if (MainHost.Current.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			bool itemSelected = !categoriesControl.SelectedAssetCategory.IsNullOrEmpty();
			bool filesSelected = itemSelected && filesGridView.SelectedRowsCount > 0;
			bool singleItemSelected = filesSelected && filesGridView.SelectedRowsCount == 1;

			// Select all is enabled only when multi-selection is possible and some row is still
			// unselected; with 4 rows of which 4 are selected it is disabled.
			selectallToolStripMenuItem.Enabled = ((SelectionMode == AssetSelectionMode.MultiSelect) || (SelectionMode == AssetSelectionMode.Undefined)) &&
			                                     (filesGridView.RowCount > 0) && (filesGridView.SelectedRowsCount < filesGridView.RowCount);

			filesGridControl.Enabled = itemSelected;

			// In Undefined mode the form only manages files, so OK stays enabled. Load also makes
			// OK the cancel button, so it serves as the close button.
			if (SelectionMode == AssetSelectionMode.Undefined)
			{
				buttonOK.Enabled = true;
				filesGridView.OptionsSelection.MultiSelect = true;
			}
			else if (SelectionMode == AssetSelectionMode.SingleSelect)
			{
				// Single-select mode needs exactly one row for OK and switches grid
				// multi-selection off, so the user cannot select a second row.
				buttonOK.Enabled = singleItemSelected;
				filesGridView.OptionsSelection.MultiSelect = false;
			}
			else
			{
				buttonOK.Enabled = filesSelected;
				filesGridView.OptionsSelection.MultiSelect = true;
			}

			propertiesToolStripMenuItem.Enabled = propertiesContextToolStripMenuItem.Enabled = singleItemSelected;

			openToolStripMenuItem.Enabled = openContextToolStripMenuItem.Enabled = singleItemSelected;

			deleteContextToolStripMenuItem.Enabled = filesSelected;

			moveContextToolStripMenuItem.Enabled = filesSelected;

			importToolStripMenuItem.Enabled = true;

			reimportFromSameLocationToolStripMenuItem.Enabled = reimportFromSameLocationContextToolStripMenuItem.Enabled = filesSelected;
			reimportFromOtherLocationToolStripMenuItem.Enabled = reimportFromOtherLocationContextToolStripMenuItem.Enabled = filesSelected;

			copyFilePathToolStripMenuItem.Enabled = singleItemSelected;
			copyFileObjectIDToolStripMenuItem.Enabled = singleItemSelected;

			checkForOrphanedFilesToolStripMenuItem.Enabled = true;

			buttonEditFolder.Enabled = categoriesControl.CanRename;
			buttonNewFolder.Enabled = categoriesControl.CanNew;
		}

		/// <summary>
		/// With exactly one selected row, the status label shows that file's size and change date,
		/// or red not-found text when the file is missing. With zero or several selected rows it is
		/// emptied.
		/// </summary>
		private void updateFileDetails()
		{
			if (filesGridView.SelectedRowsCount == 1)
			{
				var fileAsset = (WebFileAsset) filesGridView.GetRow(filesGridView.GetSelectedRows()[0]);

				if (fileAsset.FileExists)
				{
					standardToolStripStatusLabel.Text = string.Format(Resources.SR_AssetManagementFilesForm_FileStatusDetails,
						fileAsset.PrintableFileSize,
						ProducerStringHelper.FormatDateAndTime(fileAsset.FileChangeDate));
					standardToolStripStatusLabel.ForeColor = SystemColors.WindowText;
				}
				else
				{
					standardToolStripStatusLabel.Text = Resources.SR_AssetManagementFilesForm_FileStatusDetailsNotFound;
					standardToolStripStatusLabel.ForeColor = Color.Red;
				}
			}
			else
			{
				standardToolStripStatusLabel.Text = string.Empty;
			}
		}

		#endregion

		#region Public-Visible Functions

		public AssetSelectionMode SelectionMode
		{
			get { return _selectionMode; }
			set { _selectionMode = value; }
		}

		public bool EnableNoneButton
		{
			get { return _enableNoneButton; }
			set { _enableNoneButton = value; }
		}

		public bool WasClosedWithOK { get; private set; }

		/// <summary>
		/// The getter returns the first collected asset or null. The setter replaces the whole
		/// collection with the one value, or leaves it empty for a null or empty value.
		/// </summary>
		public WebFileAsset SelectedAsset
		{
			get
			{
				if (_selectedAssets.Count > 0)
				{
					return _selectedAssets[0];
				}
				return null;
			}
			set
			{
				_selectedAssets.Clear();
				if (!value.IsNullOrEmpty())
				{
					_selectedAssets.Add(value);
				}
			}
		}

		/// <summary>
		/// Returns a new array, so changes to it do not alter the form's own list.
		/// </summary>
		public WebFileAsset[] SelectedAssets
		{
			get { return _selectedAssets.ToArray(); }
		}

		#endregion

		#region Private Helper Functions

		/// <summary>
		/// Refills the category tree, then calls the category handler directly, so the grid is
		/// loaded for whatever category is current after the refill.
		/// </summary>
		private void fillFolders()
		{
			categoriesControl.Refill();
			selectedAssetCategoryComboBox_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Scans the visible rows in their sorted order and selects the first one whose ID matches.
		/// When no row matches, the selection stays as it was.
		/// </summary>
		private void selectFile(WebAsset fileAssetToSelect)
		{
			for (int rowIndex = 0; rowIndex < filesGridView.RowCount; rowIndex++)
			{
				var webWafo = (WebFileAsset)filesGridView.GetRow(rowIndex);
				if (webWafo != null && webWafo.ID == fileAssetToSelect.ID)
				{
					filesGridView.SafeSelectSingleRow(rowIndex);
					return;
				}
			}
		}

		/// <summary>
		/// Skips the work unless forced, when an earlier load exists for the same category ID. For
		/// example, reselecting category 12 right after loading 12 does nothing, so imports and
		/// edits pass force=true. commit runs before the rebind because it reads the selected rows
		/// of the current data, and those rows are gone after the swap.
		/// </summary>
		private void reloadGrid(bool force)
		{
			var selectedCategory = categoriesControl.SelectedAssetCategory;
			int currentCategoryId = selectedCategory == null ? 0 : selectedCategory.ID;

			if (!force && _wasCalled && currentCategoryId == _lastCategoryID)
				return;

			using (new WaitCursor(this))
			{
				_wasCalled = true;
				_lastCategoryID = currentCategoryId;

				commit();

				WebFileAssetCollection assets = MainHost.Current.WebProject.AssetManager.GetFileAssetsByCategory(selectedCategory);

				addFileAssetsToListView(assets);
				PerformUpdateUI();
			}
		}

		private void addFileAssetsToListView(List<WebFileAsset> assets)
		{
			// The grid is bound to an array, and filesGridView_CustomColumnSort casts DataSource
			// to WebFileAsset[], so the data source must stay an array.
			filesGridControl.DataSource = assets == null ? null : assets.ToArray();

			// Colours a whole row red when its FileExists value is false. The column is looked up
			// by field name and is the one bound in nonVisibleFileExists.
			var formatConditionItalic = new StyleFormatCondition();
			formatConditionItalic.Appearance.ForeColor = Color.Red;
			formatConditionItalic.Appearance.Options.UseForeColor = true;
			formatConditionItalic.Condition = FormatConditionEnum.Equal;
			formatConditionItalic.Column = filesGridView.Columns["FileExists"];
			formatConditionItalic.Value1 = false;
			formatConditionItalic.ApplyToRow = true;
			filesGridView.FormatConditions.Add(formatConditionItalic);

			PerformUpdateUI();
		}

		/// <summary>
		/// Examines only the selected rows, storing each one in Modified state and marking it
		/// Stored. A change must therefore be committed while its row is still selected.
		/// </summary>
		private void commit()
		{
			foreach (int rowIndex in filesGridView.GetSelectedRows())
			{
				var webWafo = (WebObjectBase) filesGridView.GetRow(rowIndex);
				if (webWafo != null && webWafo.CommitState == CommitState.Modified)
				{
					webWafo.Store(OutputInformation.All);
					webWafo.CommitState = CommitState.Stored;
				}
			}
		}

		#endregion

		#region Event Handlers

		private void assetManagementFilesForm_Load(object sender, EventArgs e)
		{
            // Suggests a 70 percent zoom without keeping the window's ratio.
            var ri = new RestoreInformation {RespectWindowRatio = false,SuggestZoomPercent = 70};
            PersistanceHelper.ZoomForm(this, ri);

			CenterToParent();

			ribbon.SelectedPage = fileRibbonPage;

			// Two global project attributes, read as booleans, hide the description column or the
			// size and date columns.
			_useSimpleLists = MainHost.Current.WebProject.AttributeManager.LookupGlobalAttributeValue("use_simple_file_lists").ToBoolean();
			_showDescriptionColumn = MainHost.Current.WebProject.AttributeManager.LookupGlobalAttributeValue("file_assets_show_description_column").ToBoolean();

			// Restores the category saved by buttonOK_Click under the same key, but a preset
			// SelectedAsset overrides it so that the asset's own category opens.
			int categoryIdToSelect = PersistanceHelper.RestoreValue("AssetManagementFiles.CategoryIDToSelect", null).ToInt32();
			if (!SelectedAsset.IsNullOrEmpty())
			{
				categoryIdToSelect = SelectedAsset.CategoryID;
			}

			if (!_showDescriptionColumn) descriptionGridColumn.Visible = false;
			if (_useSimpleLists)
			{
				sizeGridColumn.Visible = false;
				modifiedAtGridColumn.Visible = false;
			}

			fillFolders();

			categoriesControl.SelectedAssetCategoryID = categoryIdToSelect;

			// Runs after the category is set, so selectFile scans the rows of that category.
			if (!SelectedAsset.IsNullOrEmpty())
			{
				selectFile(SelectedAsset);
			}

			// The picking modes show Cancel and, if allowed, the no-file button. Management mode
			// hides both and makes OK the accept and the cancel button, so Escape also clicks OK.
			if (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.SingleSelect)
			{
				buttonOK.Text = Resources.Str_UIAssets_OK;
				AcceptButton = buttonOK;
				CancelButton = buttonCancel;
				buttonCancel.Visible = true;
				buttonNoFile.Visible = EnableNoneButton;

				//------------------------------------------------------------------------
				// We bring the Cancel button to the rightmost, as per UI design request.
				//------------------------------------------------------------------------
				Rectangle boundOK = buttonOK.Bounds;
				Rectangle boundCancel = buttonCancel.Bounds;
				buttonOK.Bounds = boundCancel;
				buttonCancel.Bounds = boundOK;
			}
			else
			{
				buttonCancel.Visible = false;
				buttonNoFile.Visible = false;
				AcceptButton = buttonOK;
				CancelButton = buttonOK;
			}

			PerformUpdateUI();
		}

		/// <summary>
		/// Stores pending edits of the selected rows on every closing path, including Escape and
		/// the exit button.
		/// </summary>
		private void assetManagementFilesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			commit();
		}

		/// <summary>
		/// Raised by categoriesControl and called directly by fillFolders. Even when reloadGrid
		/// skips an unchanged category, the first row is selected again and the status label is
		/// refreshed.
		/// </summary>
		private void selectedAssetCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			reloadGrid(false);

			PerformUpdateUI();

			if (filesGridView.RowCount > 0)
			{
				filesGridView.SafeSelectSingleRow(0);
			}

			updateFileDetails();
		}

		/// <summary>
		/// Refreshes the enabled states first so that OK reflects the clicked selection, then
		/// accepts only in the picking modes.
		/// </summary>
		private void fileListView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI();

			if (buttonOK.Enabled)
			{
				if (_selectionMode == AssetSelectionMode.SingleSelect || _selectionMode == AssetSelectionMode.MultiSelect)
				{
					buttonOK.PerformClick();
				}
			}
		}

		/// <summary>
		/// The dialog edits a copy, so cancelling leaves the listed asset untouched. On OK the copy
		/// is written back and the asset is marked Modified, and the forced reload commits it while
		/// its row is still selected.
		/// </summary>
		private void propertiesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Reads the first selected row, so it needs one selected row. DoUpdateUI enables this
			// command only when exactly one row is selected.
			int selectedIndex = filesGridView.GetSelectedRows()[0];
			var fileAsset = (WebFileAsset) filesGridView.GetRow(selectedIndex);
			if (fileAsset != null)
			{
				using (WebAccessControlTicket ticket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, fileAsset))
				{
					var newFileAsset = new WebFileAsset(MainHost.Current.WebProject);
					newFileAsset.CopyFrom(fileAsset, OutputInformation.All);

					using (var dlg = new EditFilePropertiesForm())
					{
						dlg.FileAsset = newFileAsset;
						if (dlg.ShowDialog(this) == DialogResult.OK)
						{
							bool recommit = fileAsset.AlternativeVirtualRelativeOutputFolder != newFileAsset.AlternativeVirtualRelativeOutputFolder;

							fileAsset.CopyFrom(newFileAsset, OutputInformation.All);
							fileAsset.CommitState = CommitState.Modified;

							if (recommit)
							{
								commit();
							}

							reloadGrid(true);
							PerformUpdateUI();
						}
					}
				}
			}
		}

		/// <summary>
		/// The reload is forced because the category ID has not changed, so the unforced guard
		/// would skip it.
		/// </summary>
		private void importToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AssetManagementFilesUIHelper.ShowFileImportDialogIntelligent(categoriesControl.SelectedAssetCategory, this) == DialogResult.OK)
			{
				reloadGrid(true);
			}
		}

		private void copyFilePathToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.Full))
			{
				int selectedIndex = filesGridView.GetSelectedRows()[0];
				var fileAsset = (WebFileAsset) filesGridView.GetRow(selectedIndex);
				if (fileAsset != null)
				{
					// Uses an empty string when the asset has no source path.
					string fileName = (fileAsset.SourceFilePath == null) ? string.Empty : fileAsset.SourceFilePath.FullName;

					Clipboard.SetText(fileName);
				}
			}
		}

		private void copyFileObjectIDToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.Full))
			{
				int selectedIndex = filesGridView.GetSelectedRows()[0];
				var fileAsset = (WebFileAsset) filesGridView.GetRow(selectedIndex);
				if (fileAsset != null)
				{
					string oid = "oid://file/" + fileAsset.ObjectID;
					Clipboard.SetText(oid);
				}
			}
		}

		/// <summary>
		/// Commits first so that pending edits are stored before the check. The forced reload
		/// afterwards shows whatever the check changed.
		/// </summary>
		private void checkForOrphanedFilesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			commit();
			using (var frm = new CheckOrphanedFileAssetsForm())
			{
				frm.ShowDialog(this);
			}
			reloadGrid(true);
		}

		/// <summary>
		/// Runs the OK logic, which saves the category and commits, then empties the result. The
		/// button's DialogResult is OK, so the caller sees WasClosedWithOK true and SelectedAsset
		/// null.
		/// </summary>
		private void buttonNoFile_Click(object sender, EventArgs e)
		{
			buttonOK_Click(null, null);
			WasClosedWithOK = true;
			_selectedAssets.Clear();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			WasClosedWithOK = false;
		}

		/// <summary>
		/// Collects the selected rows in selection order, saves the category for the next Load, and
		/// commits. The button's DialogResult then closes the form with OK.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			_selectedAssets.Clear();
			_selectedAssets.Clear();

			if (filesGridView.SelectedRowsCount > 0)
			{
				foreach (int selectedIndex in filesGridView.GetSelectedRows())
				{
					_selectedAssets.Add((WebFileAsset) filesGridView.GetRow(selectedIndex));
				}
			}

			PersistanceHelper.SaveValue("AssetManagementFiles.CategoryIDToSelect", categoriesControl.SelectedAssetCategoryID);

			commit();

			WasClosedWithOK = true;
		}

		/// <summary>
		/// Refreshes the enabled states just before the context menu appears.
		/// </summary>
		private void filesContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			PerformUpdateUI();
		}

		private void selectallToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			filesGridView.SelectAll();
		}

		/// <summary>
		/// Closes the form with Cancel and does not change WasClosedWithOK.
		/// </summary>
		private void buttonExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The ribbon item and the context item share the same click logic.
		/// </summary>
		private void propertiesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			propertiesToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Opens the single selected asset in its external editor inside an Edit access check.
		/// </summary>
		private void openToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			int selectedIndex = filesGridView.GetSelectedRows()[0];
			var fileAsset = (WebFileAsset) filesGridView.GetRow(selectedIndex);
			if (fileAsset != null)
			{
				using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, fileAsset))
				{
					WebExternEditManager.StartEditingItemLight(fileAsset);
				}
			}
		}

		/// <summary>
		/// Works in two phases, each run with a progress GUI when at least 5 rows are involved. The
		/// first phase keeps every asset not flagged IsNotDeletable that passes the Delete access
		/// check. For example, with 3 selected assets of which one is not deletable, 2 go to
		/// DeleteUsedElementForm. OK deletes them and reloads. Retry closes this form with Cancel
		/// and navigates to the page the usage dialog reports.
		/// </summary>
		private void deleteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (filesGridView.SelectedRowsCount == 0)
				return;

			WebFileAssetCollection convertedFileAssets = null;

			WebFileAssetCollection selectedFileAssets = getSelectedFileAssets();

			using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
			{
				Host = MainHost.Current,
				OwnerForm = this,
				CallAsynchronWithGui = (filesGridView.SelectedRowsCount >= 5),
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				CancellationMode = ProgressCancellationMode.NoCancellation,

				Worker = delegate
					{
						// When nothing is deletable, convertedFileAssets stays null and no usage
						// dialog appears.
						bool anyIsDeletable = false;
						foreach (WebFileAsset a in selectedFileAssets)
						{
							if (!a.IsNotDeletable)
							{
								anyIsDeletable = true;
							}
						}

						if (anyIsDeletable)
						{
							convertedFileAssets = new WebFileAssetCollection();
							foreach (WebFileAsset a in selectedFileAssets)
							{
								if (a.IsNotDeletable)
									continue;
								using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, a))
								{
									convertedFileAssets.Add(a);
								}
							}
						}
					}
			}))
			{}

			if (convertedFileAssets != null && convertedFileAssets.Count > 0)
			{
				// now closer look into deletability -> check for usage and stop if it it is not deletable
				using (var frm = new DeleteUsedElementForm())
				{
					frm.SetElement(convertedFileAssets);
					DialogResult dr = frm.ShowDialog(this);
					if (dr == DialogResult.OK)
					{
						// The progress threshold counts all selected assets, including those that
						// were skipped.
						using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
						{
							Host = MainHost.Current,
							OwnerForm = this,
							CallAsynchronWithGui = (selectedFileAssets.Count >= 5),
							ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
							CancellationMode = ProgressCancellationMode.NoCancellation,

							Worker = delegate
								{
									foreach (WebFileAsset wfa in convertedFileAssets)
									{
										wfa.Delete(OutputInformation.All);
									}
								}
						}))
						{}

						reloadGrid(true);
						PerformUpdateUI();
					}
					else if (dr == DialogResult.Retry)
					{
						// This form is closed before Goto navigates elsewhere.
						DialogResult = DialogResult.Cancel;
						Close();

						DeleteUsedElementForm.Goto(frm.PageID, frm.PageItemID);
					}
				}
			}
		}

		/// <summary>
		/// Returns the selected rows in selection order as a new collection.
		/// </summary>
		private WebFileAssetCollection getSelectedFileAssets()
		{
			var selected = new WebFileAssetCollection();
			foreach (int rowIndex in filesGridView.GetSelectedRows())
			{
				var wfa = (WebFileAsset) filesGridView.GetRow(rowIndex);
				selected.Add(wfa);
			}
			return selected;
		}

		/// <summary>
		/// The chooser cannot pick the current category, and choosing the start category does
		/// nothing. Pending edits are committed before the move, and each moved asset is stored.
		/// The forced reload then drops the moved rows from the current list.
		/// </summary>
		private void moveToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			int categoryIdStart = categoriesControl.SelectedAssetCategoryID;
			using (var frm = new FileAssetCategorySelectForm())
			{
				frm.UnselectableCategory = categoriesControl.SelectedAssetCategory;
				frm.SelectedAssetCategory = categoriesControl.SelectedAssetCategory;
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					int categoryIDNew = frm.SelectedAssetCategoryID;

					if (categoryIDNew != categoryIdStart)
					{
						commit();

						foreach (int rowIndex in filesGridView.GetSelectedRows())
						{
							var webWafo = (WebFileAsset) filesGridView.GetRow(rowIndex);
							if (webWafo != null)
							{
								using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, webWafo))
								{
									webWafo.PerformFileOperation_MoveFromCurrentFolderToOtherFolder(frm.SelectedAssetCategory);
									webWafo.Store(OutputInformation.All);
								}
							}
						}

						reloadGrid(true);
					}
				}
			}
		}

		/// <summary>
		/// Dynamically linked assets are counted as skipped. Other assets are reimported from their
		/// last import path when it exists; otherwise the user browses from that path, and a
		/// cancelled or missing choice is skipped. For example, with 4 selected, 1 linked and 1
		/// browse cancelled, the counts are 2 imported and 2 skipped. The result form appears only
		/// when something was skipped.
		/// </summary>
		private void reimportFromSameLocationToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (filesGridView.SelectedRowsCount > 0)
			{
				using (new WaitCursor(this))
				{
					int importCount = 0;
					int stepCount = 0;

					foreach (int rowIndex in filesGridView.GetSelectedRows())
					{
						var fileAsset = (WebFileAsset) filesGridView.GetRow(rowIndex);
						if (fileAsset != null)
						{
							if (fileAsset.IsDynamicallyLinked)
							{
								stepCount++;
								continue;
							}

							using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, fileAsset))
							{
								if (fileAsset.LastImportedFilePath.Exists)
								{
									fileAsset.PerformFileOperation_ReImport(fileAsset.LastImportedFilePath);
									fileAsset.Store(OutputInformation.All);
									importCount++;
								}
								else
								{
									ZlpFileInfo fi = AssetManagementFilesUIHelper.BrowseForFile(fileAsset.LastImportedFilePath.FullName);
									if (fi != null && fi.Exists)
									{
										fileAsset.PerformFileOperation_ReImport(fi);
										fileAsset.Store(OutputInformation.All);
										importCount++;
									}
									else
									{
										stepCount++;
									}
								}
							}
						}
					}

					if (stepCount > 0)
					{
						using (var frm = new ReImportResultForm())
						{
							frm.Initialize(importCount, stepCount);
							frm.ShowDialog(this);
						}
					}

					reloadGrid(true);
				}
			}
		}

		/// <summary>
		/// Like the same-location reimport, except that every asset that is not dynamically linked
		/// goes through the file browser, starting at its last import path.
		/// </summary>
		private void reimportFromOtherLocationToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (filesGridView.SelectedRowsCount > 0)
			{
				using (new WaitCursor(this))
				{
					int importCount = 0;
					int stepCount = 0;

					foreach (int rowIndex in filesGridView.GetSelectedRows())
					{
						var fileAsset = (WebFileAsset) filesGridView.GetRow(rowIndex);
						if (fileAsset != null)
						{
							if (fileAsset.IsDynamicallyLinked)
							{
								stepCount++;
								continue;
							}

							using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, fileAsset))
							{
								ZlpFileInfo fi = AssetManagementFilesUIHelper.BrowseForFile(fileAsset.LastImportedFilePath.FullName);
								if (fi != null && fi.Exists)
								{
									fileAsset.PerformFileOperation_ReImport(fi);
									fileAsset.Store(OutputInformation.All);
									importCount++;
								}
								else
								{
									stepCount++;
								}
							}
						}
					}

					if (stepCount > 0)
					{
						using (var frm = new ReImportResultForm())
						{
							frm.Initialize(importCount, stepCount);
							frm.ShowDialog(this);
						}
					}

					reloadGrid(true);
				}
			}
		}

		/// <summary>
		/// Renaming and creating are delegated to categoriesControl; DoUpdateUI enables them from
		/// CanRename and CanNew.
		/// </summary>
		private void buttonEditFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			categoriesControl.PerformRename();
		}

		private void buttonNewFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			categoriesControl.PerformNew();
		}

		private void filesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
			updateFileDetails();
		}

		private void filesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
			updateFileDetails();
		}

		/// <summary>
		/// A right-click on a row selects that row through SafeSelectSingleRow before the menu
		/// shows, so the context commands act on the clicked row. Clicks outside the rows show no
		/// menu.
		/// </summary>
		private void filesGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var gridView = (GridView)sender;
			GridHitInfo hi = gridView.CalcHitInfo(e.Point);
			if (hi.InRow)
			{
				gridView.SafeSelectSingleRow(hi.RowHandle);
				filesPopupMenu.ShowPopup(MousePosition);
			}
		}

		/// <summary>
		/// The size and date columns display formatted text, so sorting compares the raw FileSize
		/// and FileChangeDate values instead. The list source indexes refer to the array bound in
		/// addFileAssetsToListView.
		/// </summary>
		private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column == sizeGridColumn)
			{
				var asset1 = ((WebFileAsset[])filesGridView.DataSource)[e.ListSourceRowIndex1];
				var asset2 = ((WebFileAsset[])filesGridView.DataSource)[e.ListSourceRowIndex2];
				e.Handled = true;
				e.Result = Comparer.Default.Compare(asset1.FileSize, asset2.FileSize);
			}
			else if (e.Column == modifiedAtGridColumn)
			{
				var asset1 = ((WebFileAsset[])filesGridView.DataSource)[e.ListSourceRowIndex1];
				var asset2 = ((WebFileAsset[])filesGridView.DataSource)[e.ListSourceRowIndex2];
				e.Handled = true;
				e.Result = Comparer.Default.Compare(asset1.FileChangeDate, asset2.FileChangeDate);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		private IContainer components;
		private MyRibbonControl ribbon;
		private RibbonPage fileRibbonPage;
		private MyMainFormSplitContainerControl assetManagementFilesSplitContainer;
		/// <summary>
		/// Its SelectedAssetCategoryChanged event drives every grid reload on a category change.
		/// </summary>
		private FileAssetCategoriesControl categoriesControl;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private MySimpleButton buttonNoFile;
		private RibbonPageGroup ribbonPageGroup2;
		private BarButtonItem propertiesToolStripMenuItem;
		private BarButtonItem openToolStripMenuItem;
		private BarButtonItem importToolStripMenuItem;
		private BarButtonItem reimportFromSameLocationToolStripMenuItem;
		private BarButtonItem reimportFromOtherLocationToolStripMenuItem;
		private BarButtonItem selectallToolStripMenuItem;
		private BarButtonItem checkForOrphanedFilesToolStripMenuItem;
		private BarButtonItem copyFilePathToolStripMenuItem;
		private BarButtonItem copyFileObjectIDToolStripMenuItem;
		private BarButtonItem buttonExit;
		private MyLabelControl standardToolStripStatusLabel;
		private BarButtonItem buttonEditFolder;
		private BarButtonItem buttonNewFolder;
		private RibbonPage folderRibbonPage;
		private RibbonPageGroup ribbonPageGroup4;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem propertiesContextToolStripMenuItem;
		private BarButtonItem openContextToolStripMenuItem;
		private BarButtonItem deleteContextToolStripMenuItem;
		private BarButtonItem moveContextToolStripMenuItem;
		private BarButtonItem reimportFromSameLocationContextToolStripMenuItem;
		private BarButtonItem reimportFromOtherLocationContextToolStripMenuItem;
		private PopupMenu filesPopupMenu;
		private MyGridControl filesGridControl;
		private MyGridView filesGridView;
		private GridColumn nameGridColumn;
		private GridColumn descriptionGridColumn;
		private GridColumn sizeGridColumn;
		private GridColumn modifiedAtGridColumn;
		/// <summary>
		/// These three columns bind FileExists, FileSize and FileChangeDate; the red row condition
		/// finds the FileExists column by its field name.
		/// </summary>
		private GridColumn nonVisibleFileExists;
		private GridColumn nonVisibleSizeNumeric;
		private GridColumn nonVisibleFileChangeDate;
		private FormBottomPanel formBottomPanel1;
		private BarSubItem barSubItem1;

		/// <summary>
		/// Disposing the container also disposes barManager and filesPopupMenu, which were created
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the grid, category, ribbon, context-menu and button events.
		/// The grid sorts by name ascending by default, and the size and date columns use Custom
		/// sort mode, which routes them to filesGridView_CustomColumnSort. buttonOK and
		/// buttonNoFile carry DialogResult.OK and buttonCancel carries Cancel, so each one closes
		/// the modal form after its Click handler runs.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(AssetManagementFilesForm));
			assetManagementFilesSplitContainer = new MyMainFormSplitContainerControl();
			categoriesControl = new FileAssetCategoriesControl();
			filesGridControl = new MyGridControl();
			filesGridView = new MyGridView();
			nameGridColumn = new GridColumn();
			descriptionGridColumn = new GridColumn();
			sizeGridColumn = new GridColumn();
			modifiedAtGridColumn = new GridColumn();
			nonVisibleFileExists = new GridColumn();
			nonVisibleSizeNumeric = new GridColumn();
			nonVisibleFileChangeDate = new GridColumn();
			ribbon = new MyRibbonControl();
			propertiesToolStripMenuItem = new BarButtonItem();
			openToolStripMenuItem = new BarButtonItem();
			importToolStripMenuItem = new BarButtonItem();
			reimportFromSameLocationToolStripMenuItem = new BarButtonItem();
			reimportFromOtherLocationToolStripMenuItem = new BarButtonItem();
			selectallToolStripMenuItem = new BarButtonItem();
			checkForOrphanedFilesToolStripMenuItem = new BarButtonItem();
			copyFilePathToolStripMenuItem = new BarButtonItem();
			copyFileObjectIDToolStripMenuItem = new BarButtonItem();
			buttonExit = new BarButtonItem();
			buttonEditFolder = new BarButtonItem();
			buttonNewFolder = new BarButtonItem();
			barSubItem1 = new BarSubItem();
			fileRibbonPage = new RibbonPage();
			ribbonPageGroup2 = new RibbonPageGroup();
			folderRibbonPage = new RibbonPage();
			ribbonPageGroup4 = new RibbonPageGroup();
			standardToolStripStatusLabel = new MyLabelControl();
			buttonCancel = new MySimpleButton();
			buttonNoFile = new MySimpleButton();
			buttonOK = new MySimpleButton();
			barManager = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			propertiesContextToolStripMenuItem = new BarButtonItem();
			openContextToolStripMenuItem = new BarButtonItem();
			deleteContextToolStripMenuItem = new BarButtonItem();
			moveContextToolStripMenuItem = new BarButtonItem();
			reimportFromSameLocationContextToolStripMenuItem = new BarButtonItem();
			reimportFromOtherLocationContextToolStripMenuItem = new BarButtonItem();
			filesPopupMenu = new PopupMenu(components);
			formBottomPanel1 = new FormBottomPanel();
			((ISupportInitialize)assetManagementFilesSplitContainer).BeginInit();
			assetManagementFilesSplitContainer.SuspendLayout();
			((ISupportInitialize)filesGridControl).BeginInit();
			((ISupportInitialize)filesGridView).BeginInit();
			((ISupportInitialize)ribbon).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)filesPopupMenu).BeginInit();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// assetManagementFilesSplitContainer
			// 
			resources.ApplyResources(assetManagementFilesSplitContainer, "assetManagementFilesSplitContainer");
			assetManagementFilesSplitContainer.Name = "assetManagementFilesSplitContainer";
			assetManagementFilesSplitContainer.Panel1.Controls.Add(categoriesControl);
			assetManagementFilesSplitContainer.Panel1.MinSize = 190;
			resources.ApplyResources(assetManagementFilesSplitContainer.Panel1, "assetManagementFilesSplitContainer.Panel1");
			assetManagementFilesSplitContainer.Panel2.Controls.Add(filesGridControl);
			resources.ApplyResources(assetManagementFilesSplitContainer.Panel2, "assetManagementFilesSplitContainer.Panel2");
			assetManagementFilesSplitContainer.SplitterPosition = 190;
			// 
			// categoriesControl
			// 
			categoriesControl.Appearance.Font = (Font)resources.GetObject("categoriesControl.Appearance.Font");
			categoriesControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(categoriesControl, "categoriesControl");
			categoriesControl.Name = "categoriesControl";
			categoriesControl.SelectedAssetCategoryChanged += new EventHandler(selectedAssetCategoryComboBox_SelectedIndexChanged);
			// 
			// filesGridControl
			// 
			resources.ApplyResources(filesGridControl, "filesGridControl");
			filesGridControl.MainView = filesGridView;
			filesGridControl.MenuManager = ribbon;
			filesGridControl.Name = "filesGridControl";
			filesGridControl.ViewCollection.AddRange(new BaseView[] { filesGridView });
			// 
			// filesGridView
			// 
			filesGridView.Appearance.Empty.Font = (Font)resources.GetObject("filesGridView.Appearance.Empty.Font");
			filesGridView.Appearance.EvenRow.Font = (Font)resources.GetObject("filesGridView.Appearance.EvenRow.Font");
			filesGridView.Appearance.FocusedCell.Font = (Font)resources.GetObject("filesGridView.Appearance.FocusedCell.Font");
			filesGridView.Appearance.FocusedRow.Font = (Font)resources.GetObject("filesGridView.Appearance.FocusedRow.Font");
			filesGridView.Appearance.GroupPanel.Font = (Font)resources.GetObject("filesGridView.Appearance.GroupPanel.Font");
			filesGridView.Appearance.GroupRow.Font = (Font)resources.GetObject("filesGridView.Appearance.GroupRow.Font");
			filesGridView.Appearance.HeaderPanel.Font = (Font)resources.GetObject("filesGridView.Appearance.HeaderPanel.Font");
			filesGridView.Appearance.OddRow.Font = (Font)resources.GetObject("filesGridView.Appearance.OddRow.Font");
			filesGridView.Appearance.Row.Font = (Font)resources.GetObject("filesGridView.Appearance.Row.Font");
			filesGridView.Appearance.SelectedRow.Font = (Font)resources.GetObject("filesGridView.Appearance.SelectedRow.Font");
			filesGridView.Columns.AddRange(new GridColumn[]
			{
				nameGridColumn,
				descriptionGridColumn,
				sizeGridColumn,
				modifiedAtGridColumn,
				nonVisibleFileExists,
				nonVisibleSizeNumeric,
				nonVisibleFileChangeDate
			});
			filesGridView.FocusRectStyle = DrawFocusRectStyle.None;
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
			filesGridView.OptionsView.ShowGroupPanel = false;
			filesGridView.OptionsView.ShowHorzLines = false;
			filesGridView.OptionsView.ShowIndicator = false;
			filesGridView.OptionsView.ShowVertLines = false;
			filesGridView.SortInfo.AddRange(new GridColumnSortInfo[]
			{
				new GridColumnSortInfo(nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			filesGridView.PopupMenuShowing += new PopupMenuShowingEventHandler(filesGridView_PopupMenuShowing);
			filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(filesGridView_SelectionChanged);
			filesGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(filesGridView_FocusedRowChanged);
			filesGridView.CustomColumnSort += new CustomColumnSortEventHandler(filesGridView_CustomColumnSort);
			filesGridView.DoubleClick += new EventHandler(fileListView_DoubleClick);
			// 
			// nameGridColumn
			// 
			resources.ApplyResources(nameGridColumn, "nameGridColumn");
			nameGridColumn.FieldName = "Name";
			nameGridColumn.Name = "nameGridColumn";
			// 
			// descriptionGridColumn
			// 
			resources.ApplyResources(descriptionGridColumn, "descriptionGridColumn");
			descriptionGridColumn.FieldName = "Description";
			descriptionGridColumn.Name = "descriptionGridColumn";
			// 
			// sizeGridColumn
			// 
			sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
			sizeGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			resources.ApplyResources(sizeGridColumn, "sizeGridColumn");
			sizeGridColumn.FieldName = "PrintableFileSize";
			sizeGridColumn.MinWidth = 10;
			sizeGridColumn.Name = "sizeGridColumn";
			sizeGridColumn.OptionsColumn.AllowSize = false;
			sizeGridColumn.OptionsColumn.FixedWidth = true;
			sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// modifiedAtGridColumn
			// 
			resources.ApplyResources(modifiedAtGridColumn, "modifiedAtGridColumn");
			modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
			modifiedAtGridColumn.MinWidth = 10;
			modifiedAtGridColumn.Name = "modifiedAtGridColumn";
			modifiedAtGridColumn.OptionsColumn.AllowSize = false;
			modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
			modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// nonVisibleFileExists
			// 
			resources.ApplyResources(nonVisibleFileExists, "nonVisibleFileExists");
			nonVisibleFileExists.FieldName = "FileExists";
			nonVisibleFileExists.Name = "nonVisibleFileExists";
			// 
			// nonVisibleSizeNumeric
			// 
			resources.ApplyResources(nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
			nonVisibleSizeNumeric.FieldName = "FileSize";
			nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
			// 
			// nonVisibleFileChangeDate
			// 
			resources.ApplyResources(nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
			nonVisibleFileChangeDate.FieldName = "FileChangeDate";
			nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
			// 
			// ribbon
			// 
			ribbon.AllowMinimizeRibbon = false;
			resources.ApplyResources(ribbon, "ribbon");
			ribbon.ExpandCollapseItem.Id = 0;
			ribbon.ExpandCollapseItem.Name = "";
			ribbon.Items.AddRange(new BarItem[]
			{
				ribbon.ExpandCollapseItem,
				propertiesToolStripMenuItem,
				openToolStripMenuItem,
				importToolStripMenuItem,
				reimportFromSameLocationToolStripMenuItem,
				reimportFromOtherLocationToolStripMenuItem,
				selectallToolStripMenuItem,
				checkForOrphanedFilesToolStripMenuItem,
				copyFilePathToolStripMenuItem,
				copyFileObjectIDToolStripMenuItem,
				buttonExit,
				buttonEditFolder,
				buttonNewFolder,
				barSubItem1
			});
			ribbon.ItemsVertAlign = VertAlignment.Top;
			ribbon.MaxItemId = 25;
			ribbon.Name = "ribbon";
			ribbon.Pages.AddRange(new RibbonPage[] { fileRibbonPage, folderRibbonPage });
			ribbon.RibbonStyle = RibbonControlStyle.Office2010;
			ribbon.ShowApplicationButton = DefaultBoolean.False;
			ribbon.ShowExpandCollapseButton = DefaultBoolean.False;
			ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// propertiesToolStripMenuItem
			// 
			propertiesToolStripMenuItem.Appearance.Options.UseTextOptions = true;
			propertiesToolStripMenuItem.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			propertiesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
			propertiesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
			propertiesToolStripMenuItem.Id = 0;
			propertiesToolStripMenuItem.LargeGlyph = (Image)resources.GetObject("propertiesToolStripMenuItem.LargeGlyph");
			propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
			propertiesToolStripMenuItem.RibbonStyle = RibbonItemStyles.Large;
			propertiesToolStripMenuItem.ItemClick += new ItemClickEventHandler(propertiesToolStripMenuItem_ItemClick);
			// 
			// openToolStripMenuItem
			// 
			openToolStripMenuItem.Appearance.Options.UseTextOptions = true;
			openToolStripMenuItem.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			openToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
			openToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(openToolStripMenuItem, "openToolStripMenuItem");
			openToolStripMenuItem.Id = 1;
			openToolStripMenuItem.LargeGlyph = (Image)resources.GetObject("openToolStripMenuItem.LargeGlyph");
			openToolStripMenuItem.Name = "openToolStripMenuItem";
			openToolStripMenuItem.RibbonStyle = RibbonItemStyles.Large;
			openToolStripMenuItem.ItemClick += new ItemClickEventHandler(openToolStripMenuItem_ItemClick);
			// 
			// importToolStripMenuItem
			// 
			importToolStripMenuItem.Appearance.Options.UseTextOptions = true;
			importToolStripMenuItem.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			importToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
			importToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(importToolStripMenuItem, "importToolStripMenuItem");
			importToolStripMenuItem.Id = 6;
			importToolStripMenuItem.LargeGlyph = (Image)resources.GetObject("importToolStripMenuItem.LargeGlyph");
			importToolStripMenuItem.Name = "importToolStripMenuItem";
			importToolStripMenuItem.RibbonStyle = RibbonItemStyles.Large;
			importToolStripMenuItem.ItemClick += new ItemClickEventHandler(importToolStripMenuItem_ItemClick);
			// 
			// reimportFromSameLocationToolStripMenuItem
			// 
			resources.ApplyResources(reimportFromSameLocationToolStripMenuItem, "reimportFromSameLocationToolStripMenuItem");
			reimportFromSameLocationToolStripMenuItem.Id = 7;
			reimportFromSameLocationToolStripMenuItem.Name = "reimportFromSameLocationToolStripMenuItem";
			reimportFromSameLocationToolStripMenuItem.ItemClick += new ItemClickEventHandler(reimportFromSameLocationToolStripMenuItem_ItemClick);
			// 
			// reimportFromOtherLocationToolStripMenuItem
			// 
			resources.ApplyResources(reimportFromOtherLocationToolStripMenuItem, "reimportFromOtherLocationToolStripMenuItem");
			reimportFromOtherLocationToolStripMenuItem.Id = 8;
			reimportFromOtherLocationToolStripMenuItem.Name = "reimportFromOtherLocationToolStripMenuItem";
			reimportFromOtherLocationToolStripMenuItem.ItemClick += new ItemClickEventHandler(reimportFromOtherLocationToolStripMenuItem_ItemClick);
			// 
			// selectallToolStripMenuItem
			// 
			resources.ApplyResources(selectallToolStripMenuItem, "selectallToolStripMenuItem");
			selectallToolStripMenuItem.Id = 10;
			selectallToolStripMenuItem.ItemShortcut = new BarShortcut(Keys.A | Keys.Control);
			selectallToolStripMenuItem.Name = "selectallToolStripMenuItem";
			selectallToolStripMenuItem.ShortcutKeyDisplayString = " ";
			selectallToolStripMenuItem.ItemClick += new ItemClickEventHandler(selectallToolStripMenuItem_Click);
			// 
			// checkForOrphanedFilesToolStripMenuItem
			// 
			resources.ApplyResources(checkForOrphanedFilesToolStripMenuItem, "checkForOrphanedFilesToolStripMenuItem");
			checkForOrphanedFilesToolStripMenuItem.Glyph = (Image)resources.GetObject("checkForOrphanedFilesToolStripMenuItem.Glyph");
			checkForOrphanedFilesToolStripMenuItem.Id = 11;
			checkForOrphanedFilesToolStripMenuItem.Name = "checkForOrphanedFilesToolStripMenuItem";
			checkForOrphanedFilesToolStripMenuItem.ItemClick += new ItemClickEventHandler(checkForOrphanedFilesToolStripMenuItem_Click);
			// 
			// copyFilePathToolStripMenuItem
			// 
			resources.ApplyResources(copyFilePathToolStripMenuItem, "copyFilePathToolStripMenuItem");
			copyFilePathToolStripMenuItem.Id = 12;
			copyFilePathToolStripMenuItem.Name = "copyFilePathToolStripMenuItem";
			copyFilePathToolStripMenuItem.ItemClick += new ItemClickEventHandler(copyFilePathToolStripMenuItem_Click);
			// 
			// copyFileObjectIDToolStripMenuItem
			// 
			resources.ApplyResources(copyFileObjectIDToolStripMenuItem, "copyFileObjectIDToolStripMenuItem");
			copyFileObjectIDToolStripMenuItem.Id = 13;
			copyFileObjectIDToolStripMenuItem.Name = "copyFileObjectIDToolStripMenuItem";
			copyFileObjectIDToolStripMenuItem.ItemClick += new ItemClickEventHandler(copyFileObjectIDToolStripMenuItem_Click);
			// 
			// buttonExit
			// 
			resources.ApplyResources(buttonExit, "buttonExit");
			buttonExit.Id = 19;
			buttonExit.Name = "buttonExit";
			buttonExit.ItemClick += new ItemClickEventHandler(buttonExit_ItemClick);
			// 
			// buttonEditFolder
			// 
			buttonEditFolder.Appearance.Options.UseTextOptions = true;
			buttonEditFolder.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			buttonEditFolder.AppearanceDisabled.Options.UseTextOptions = true;
			buttonEditFolder.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(buttonEditFolder, "buttonEditFolder");
			buttonEditFolder.Id = 20;
			buttonEditFolder.LargeGlyph = (Image)resources.GetObject("buttonEditFolder.LargeGlyph");
			buttonEditFolder.Name = "buttonEditFolder";
			buttonEditFolder.RibbonStyle = RibbonItemStyles.Large;
			buttonEditFolder.ItemClick += new ItemClickEventHandler(buttonEditFolder_ItemClick);
			// 
			// buttonNewFolder
			// 
			buttonNewFolder.Appearance.Options.UseTextOptions = true;
			buttonNewFolder.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			buttonNewFolder.AppearanceDisabled.Options.UseTextOptions = true;
			buttonNewFolder.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(buttonNewFolder, "buttonNewFolder");
			buttonNewFolder.Id = 22;
			buttonNewFolder.LargeGlyph = (Image)resources.GetObject("buttonNewFolder.LargeGlyph");
			buttonNewFolder.Name = "buttonNewFolder";
			buttonNewFolder.RibbonStyle = RibbonItemStyles.Large;
			buttonNewFolder.ItemClick += new ItemClickEventHandler(buttonNewFolder_ItemClick);
			// 
			// barSubItem1
			// 
			barSubItem1.Appearance.Options.UseTextOptions = true;
			barSubItem1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			barSubItem1.AppearanceDisabled.Options.UseTextOptions = true;
			barSubItem1.AppearanceDisabled.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(barSubItem1, "barSubItem1");
			barSubItem1.Id = 24;
			barSubItem1.LargeGlyph = (Image)resources.GetObject("barSubItem1.LargeGlyph");
			barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(checkForOrphanedFilesToolStripMenuItem),
				new LinkPersistInfo(selectallToolStripMenuItem, true),
				new LinkPersistInfo(copyFilePathToolStripMenuItem, true),
				new LinkPersistInfo(copyFileObjectIDToolStripMenuItem),
				new LinkPersistInfo(reimportFromSameLocationToolStripMenuItem, true),
				new LinkPersistInfo(reimportFromOtherLocationToolStripMenuItem)
			});
			barSubItem1.Name = "barSubItem1";
			barSubItem1.RibbonStyle = RibbonItemStyles.Large;
			// 
			// fileRibbonPage
			// 
			fileRibbonPage.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup2 });
			fileRibbonPage.Name = "fileRibbonPage";
			resources.ApplyResources(fileRibbonPage, "fileRibbonPage");
			// 
			// ribbonPageGroup2
			// 
			ribbonPageGroup2.AllowMinimize = false;
			ribbonPageGroup2.ItemLinks.Add(importToolStripMenuItem, true);
			ribbonPageGroup2.ItemLinks.Add(openToolStripMenuItem, true);
			ribbonPageGroup2.ItemLinks.Add(propertiesToolStripMenuItem);
			ribbonPageGroup2.ItemLinks.Add(barSubItem1, true);
			ribbonPageGroup2.Name = "ribbonPageGroup2";
			ribbonPageGroup2.ShowCaptionButton = false;
			// 
			// folderRibbonPage
			// 
			folderRibbonPage.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup4 });
			folderRibbonPage.Name = "folderRibbonPage";
			resources.ApplyResources(folderRibbonPage, "folderRibbonPage");
			// 
			// ribbonPageGroup4
			// 
			ribbonPageGroup4.AllowMinimize = false;
			ribbonPageGroup4.ItemLinks.Add(buttonNewFolder);
			ribbonPageGroup4.ItemLinks.Add(buttonEditFolder);
			ribbonPageGroup4.Name = "ribbonPageGroup4";
			ribbonPageGroup4.ShowCaptionButton = false;
			// 
			// standardToolStripStatusLabel
			// 
			standardToolStripStatusLabel.Appearance.Font = (Font)resources.GetObject("standardToolStripStatusLabel.Appearance.Font");
			resources.ApplyResources(standardToolStripStatusLabel, "standardToolStripStatusLabel");
			standardToolStripStatusLabel.Name = "standardToolStripStatusLabel";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.WantDrawFocusRectangle = true;
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			// 
			// buttonNoFile
			// 
			resources.ApplyResources(buttonNoFile, "buttonNoFile");
			buttonNoFile.Appearance.Font = (Font)resources.GetObject("buttonNoFile.Appearance.Font");
			buttonNoFile.Appearance.Options.UseFont = true;
			buttonNoFile.DialogResult = DialogResult.OK;
			buttonNoFile.Name = "buttonNoFile";
			buttonNoFile.WantDrawFocusRectangle = true;
			buttonNoFile.Click += new EventHandler(buttonNoFile_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Appearance.Font = (Font)resources.GetObject("buttonOK.Appearance.Font");
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[]
			{
				propertiesContextToolStripMenuItem,
				openContextToolStripMenuItem,
				deleteContextToolStripMenuItem,
				moveContextToolStripMenuItem,
				reimportFromSameLocationContextToolStripMenuItem,
				reimportFromOtherLocationContextToolStripMenuItem
			});
			barManager.MaxItemId = 9;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			// 
			// propertiesContextToolStripMenuItem
			// 
			resources.ApplyResources(propertiesContextToolStripMenuItem, "propertiesContextToolStripMenuItem");
			propertiesContextToolStripMenuItem.Glyph = (Image)resources.GetObject("propertiesContextToolStripMenuItem.Glyph");
			propertiesContextToolStripMenuItem.Id = 0;
			propertiesContextToolStripMenuItem.Name = "propertiesContextToolStripMenuItem";
			propertiesContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(propertiesToolStripMenuItem_Click);
			// 
			// openContextToolStripMenuItem
			// 
			resources.ApplyResources(openContextToolStripMenuItem, "openContextToolStripMenuItem");
			openContextToolStripMenuItem.Glyph = (Image)resources.GetObject("openContextToolStripMenuItem.Glyph");
			openContextToolStripMenuItem.Id = 1;
			openContextToolStripMenuItem.Name = "openContextToolStripMenuItem";
			openContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(openToolStripMenuItem_ItemClick);
			// 
			// deleteContextToolStripMenuItem
			// 
			resources.ApplyResources(deleteContextToolStripMenuItem, "deleteContextToolStripMenuItem");
			deleteContextToolStripMenuItem.Id = 5;
			deleteContextToolStripMenuItem.Name = "deleteContextToolStripMenuItem";
			deleteContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(deleteToolStripMenuItem_ItemClick);
			// 
			// moveContextToolStripMenuItem
			// 
			resources.ApplyResources(moveContextToolStripMenuItem, "moveContextToolStripMenuItem");
			moveContextToolStripMenuItem.Id = 6;
			moveContextToolStripMenuItem.Name = "moveContextToolStripMenuItem";
			moveContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(moveToolStripMenuItem_ItemClick);
			// 
			// reimportFromSameLocationContextToolStripMenuItem
			// 
			resources.ApplyResources(reimportFromSameLocationContextToolStripMenuItem, "reimportFromSameLocationContextToolStripMenuItem");
			reimportFromSameLocationContextToolStripMenuItem.Id = 7;
			reimportFromSameLocationContextToolStripMenuItem.Name = "reimportFromSameLocationContextToolStripMenuItem";
			reimportFromSameLocationContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(reimportFromSameLocationToolStripMenuItem_ItemClick);
			// 
			// reimportFromOtherLocationContextToolStripMenuItem
			// 
			resources.ApplyResources(reimportFromOtherLocationContextToolStripMenuItem, "reimportFromOtherLocationContextToolStripMenuItem");
			reimportFromOtherLocationContextToolStripMenuItem.Id = 8;
			reimportFromOtherLocationContextToolStripMenuItem.Name = "reimportFromOtherLocationContextToolStripMenuItem";
			reimportFromOtherLocationContextToolStripMenuItem.ItemClick += new ItemClickEventHandler(reimportFromOtherLocationToolStripMenuItem_ItemClick);
			// 
			// filesPopupMenu
			// 
			filesPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(propertiesContextToolStripMenuItem),
				new LinkPersistInfo(openContextToolStripMenuItem),
				new LinkPersistInfo(deleteContextToolStripMenuItem, true),
				new LinkPersistInfo(moveContextToolStripMenuItem),
				new LinkPersistInfo(reimportFromSameLocationContextToolStripMenuItem, true),
				new LinkPersistInfo(reimportFromOtherLocationContextToolStripMenuItem)
			});
			filesPopupMenu.Manager = barManager;
			filesPopupMenu.Name = "filesPopupMenu";
			filesPopupMenu.BeforePopup += new CancelEventHandler(filesContextMenuStrip_Opening);
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(standardToolStripStatusLabel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonNoFile);
			resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
			formBottomPanel1.MaximumSize = new Size(16384, 46);
			formBottomPanel1.MinimumSize = new Size(0, 46);
			formBottomPanel1.Name = "formBottomPanel1";
			// 
			// AssetManagementFilesForm
			// 
			Appearance.Font = (Font)resources.GetObject("AssetManagementFilesForm.Appearance.Font");
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			Controls.Add(assetManagementFilesSplitContainer);
			Controls.Add(formBottomPanel1);
			Controls.Add(ribbon);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AssetManagementFilesForm";
			ShowInTaskbar = false;
			FormClosing += new FormClosingEventHandler(assetManagementFilesForm_FormClosing);
			Load += new EventHandler(assetManagementFilesForm_Load);
			((ISupportInitialize)assetManagementFilesSplitContainer).EndInit();
			assetManagementFilesSplitContainer.ResumeLayout(false);
			((ISupportInitialize)filesGridControl).EndInit();
			((ISupportInitialize)filesGridView).EndInit();
			((ISupportInitialize)ribbon).EndInit();
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)filesPopupMenu).EndInit();
			formBottomPanel1.ResumeLayout(false);
			formBottomPanel1.PerformLayout();
			ResumeLayout(false);
		}

		#endregion
	}
}
