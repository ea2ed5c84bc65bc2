/*
 * Runs a modal wizard that restores a website from a backup zip archive. When the form is shown,
 * one background worker collects the known archives into a locked shared list, and the list is
 * bound to a grid with checkmark selection; the user can also browse to another zip. Exactly one
 * archive must be checked before moving on. On the destination page the new website name is
 * prefilled once from the archive name. A second worker then runs the restore and shows a success
 * or error page, and callers read ProjectPathToLoad and WantRebuild after the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.Main.ProjectUpgrading;
using NorvoFen.Main.ServerBackend;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeGui.ExtendedGrid;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using ZetaLongPaths;
using EltaTor.WinForms.Common;
using DevExpress.XtraTab;
using EltaTor.Logging;
using ZetaLongPaths.Native;

namespace NorvoFen.Main.Backup
{
	/// <summary>
	/// Each wizard page is handled by comparing wizardControl.SelectedTabPage against the five page
	/// fields, both in DoUpdateUI and in the button handlers.
	/// </summary>
	public class RestoreBackupSkinnedWizardForm : DevExpressXtraFormBase
	{
		#region private class RestoreWorkerInformation

		/// <summary>
		/// Holds the inputs read from the controls on the UI thread in doRestore, so the restore
		/// DoWork never has to read the text box or the grid.
		/// </summary>
		private class RestoreWorkerInformation
		{
			#region ArchiveToRestore

			public ZlpFileInfo ArchiveToRestore { get; set; }

			#endregion

			#region NewWebsiteName

			public string NewWebsiteName { get; set; }

			#endregion
		}

		#endregion


		/// <summary>
		/// Set the first time fillFilesGrid runs, so the checkmark selection is attached to
		/// filesGridView only once.
		/// </summary>
		private bool _everAttachedChecks;
		/// <summary>
		/// Becomes true once the user edits the name box; from then on, returning to the
		/// destination page no longer overwrites the name.
		/// </summary>
		private bool _everChangedTextManually;
		/// <summary>
		/// Last worker error, already unwound, kept so the Details button can show its full trace.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// Set while code writes the name box, so NewFolderNameTextBox_EditValueChanged does not
		/// count that write as a user edit.
		/// </summary>
		private bool _ignoreTextChange;
		/// <summary>
		/// Tells the Previous button on the error page where to return: the welcome page after a
		/// list failure, the destination page after a restore failure.
		/// </summary>
		private bool _isListFillError;
		/// <summary>
		/// Warnings returned by the restore; written on the worker thread and read on the UI thread
		/// only after the worker has completed.
		/// </summary>
		private List<string> _warnings;
		private IContainer components;
		private MyWizardTabControl wizardControl;
		private MyWizardTabPage welcomeWizardPage;
		private MyWizardTabPage selectDestinationWizardPage;
		private MyWizardTabPage progressWizardPage;
		private WizardProgressUserControlSimple progressControl;
		private MyWizardTabPage errorOccurredWizardPage;
		private MyMemoEdit errorTextMemoEdit;
		private MyWizardTabPage successWizardPage;
		private MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private MyWizardTopHeaderPanelControl wizardTopPanel;
		private MyHyperLinkEdit openItemHyperLink;
		private MyPanelControl gridFillingProgressPanel;
		private MyLabelControl labelControl2;
		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
		private MyGridControl filesGridControl;
		private MyGridView filesGridView;
		private GridColumn nameGridColumn;
		private GridColumn sizeGridColumn;
		private GridColumn modifiedAtGridColumn;
		private GridColumn nonVisibleFileExists;
		private GridColumn nonVisibleSizeNumeric;
		private GridColumn nonVisibleFileChangeDate;
		private MyInDialogButton CmdOpen;
		private MyTextEdit NewFolderNameTextBox;
		private MyLabelControl NewFolderNameLabel;
		private MySimpleButton mySimpleButton1;
		/// <summary>
		/// Loads the archive list and is started from the Shown handler.
		/// </summary>
		private BackgroundWorker fillFilesListBackgroundWorker;
		/// <summary>
		/// Performs the restore and is started only from doRestore.
		/// </summary>
		private BackgroundWorker restoreBackgroundWorker;
		private MyPictureBox warningsPictureBox;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private MyInDialogButton buttonServerBackup;
		/// <summary>
		/// Shared between fillFilesListBackgroundWorker_DoWork and the UI thread, so every access
		/// takes a lock on the list itself.
		/// </summary>
		private readonly List<BackupArchiveFileInfo> _backupArchiveFiles = new List<BackupArchiveFileInfo>();
		/// <summary>
		/// Checkmark selection over the files grid; its SelectedCount drives the welcome page's
		/// Next button, and row 0 of it is the archive that gets restored.
		/// </summary>
		private readonly GridCheckMarksSelection _selection = new GridCheckMarksSelection();

		#region Constructors and Destructors

		/// <summary>
		/// Only builds the controls. Loading starts in the Load and Shown handlers.
		/// </summary>
		public RestoreBackupSkinnedWizardForm()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Public Properties

		#region ProjectPathToLoad

		/// <summary>
		/// Null until a restore finishes; it then points at the restored website's destination
		/// folder.
		/// </summary>
		public ZlpFileOrDirectoryInfo ProjectPathToLoad { get; private set; }

		#endregion

		#region WantRebuild

		/// <summary>
		/// Copied from the restore result. It is reset to false at the start of every restore run.
		/// </summary>
		public bool WantRebuild { get; private set; }

		#endregion

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Rebuilds the wizard buttons from scratch on each pass, then adjusts them for the current
		/// page. A page that is not one of the five throws.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				wizardControl.ResetButtons();
				wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();
				if (wizardControl.SelectedTabPage == welcomeWizardPage)
				{
					wizardControl.PreviousButton.Visible = false;

					if (fillFilesListBackgroundWorker.IsBusy)
					{
						wizardControl.NextButton.Enabled = false;
						openItemHyperLink.Visible = false;
					}
					else
					{
						// Next requires exactly one checked archive, because doRestore and the
						// name prefill both read selected row 0.
						wizardControl.NextButton.Enabled = _selection.SelectedCount == 1;
					}
				}
				else if (wizardControl.SelectedTabPage == selectDestinationWizardPage)
				{
					// A name made only of spaces counts as empty, matching the Trim used when the
					// name is handed to the worker.
					wizardControl.NextButton.Enabled = !string.IsNullOrEmpty(NewFolderNameTextBox.Text.Trim());
					wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
				}
				else if (wizardControl.SelectedTabPage == progressWizardPage)
				{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
				}
				else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
				{
					wizardControl.NextButton.Enabled = false;
				}
				else if (wizardControl.SelectedTabPage == successWizardPage)
				{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
					wizardControl.CancelButton.Text = Resources.Close;
				}
				else
				{
					throw new ZpMainException();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The warning icon is shown only for a non-empty list, so pictureBox1_Click can assume
		/// _warnings is set.
		/// </summary>
		private void checkShowWarnings()
		{
			if (_warnings != null && _warnings.Count > 0)
			{
				warningsPictureBox.Visible = true;
				warningsPictureBox.BringToFront();
			}
		}

		/// <summary>
		/// Reads the name and the checked archive on the UI thread before the worker starts; a
		/// blank name or zero checked rows are excluded by the Next button rules.
		/// </summary>
		private void doRestore()
		{
			ProxyEnsurer.EnsureProxyConnected("Backup-Wiederherstellen", true);

			var rwi = new RestoreWorkerInformation
			          {
			          	NewWebsiteName = NewFolderNameTextBox.Text.Trim(),
			          	ArchiveToRestore = ((BackupArchiveFileInfo) _selection.GetSelectedRow(0)).File
			          };

			// The UI is refreshed again after RunWorkerAsync, so the second pass sees the worker
			// as busy.
			PerformUpdateUI(null);
			restoreBackgroundWorker.RunWorkerAsync(rwi);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// CancelAsync only sets a flag. IsBusy clears only when the completion callback posted to
		/// the UI thread runs, so the loop pumps messages every 200 ms instead of blocking. Other
		/// handlers, including RunWorkerCompleted, can run inside this loop.
		/// </summary>
		private void checkStopRestoreBackgroundWorker()
		{
			if (restoreBackgroundWorker.IsBusy)
			{
				restoreBackgroundWorker.CancelAsync();
				while (restoreBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		private void checkStopFillBackgroundWorker()
		{
			if (fillFilesListBackgroundWorker.IsBusy)
			{
				fillFilesListBackgroundWorker.CancelAsync();
				while (fillFilesListBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Nothing is wired in design mode. The selection handler is attached here so that any
		/// change of checkmarks refreshes the Next button.
		/// </summary>
		private void RestoreBackupWizardForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				_selection.SelectionChanged += this.selection_SelectionChanged;
				CenterToParent();

				InitiallyFillLists();
				FillItemToControls();

				PerformUpdateUI(null);
			}
		}

		#region method selection_SelectionChanged

		private void selection_SelectionChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		#endregion

		/// <summary>
		/// Closing by the user is refused while either worker is busy. For that reason the cancel
		/// paths stop the worker first and only then call Close.
		/// </summary>
		private void RestoreBackupWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (restoreBackgroundWorker.IsBusy || fillFilesListBackgroundWorker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
			}

			checkStopFillBackgroundWorker();
			checkStopRestoreBackgroundWorker();
		}

		/// <summary>
		/// Runs on the worker thread, so the culture is applied here as well, for messages created
		/// during the restore. The results are reset first, so a run that fails or is cancelled
		/// leaves ProjectPathToLoad null.
		/// </summary>
		private void restoreBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();

			var rwi = (RestoreWorkerInformation) e.Argument;

			ProjectPathToLoad = null;
			WantRebuild = false;

			// The restore controller gets this worker's cancelable for cancellation and progress,
			// plus an upgrade callback that it invokes with a restored project path.
			var heller = new ProjectRestoreBackupController(MainHost.Instance.WebProject.Context, MainHost.Instance, new LayoutDownloadController(), new WidgetDownloadController(), MainHost.Instance, restoreBackgroundWorker.GetCancelable(), new UpgradeProject(fileOrFolderPath =>
			                                                                                                                                                                                                                                                                 	{
			                                                                                                                                                                                                                                                                 		// Each project path is checked and repaired first;
			                                                                                                                                                                                                                                                                 		// only then is it asked whether it needs an upgrade.
			                                                                                                                                                                                                                                                                 		new MdbErrorRepairController(MainHost.Instance).SynchronHighLevelCheckRepairMdb(fileOrFolderPath);

			                                                                                                                                                                                                                                                                 		var mur = HighLevelUpgradeController.MustUpgrade(this, fileOrFolderPath, false, () => { }, new LayoutDownloadController(), new WidgetDownloadController());
			                                                                                                                                                                                                                                                                 		// When an upgrade is needed, the dialog-driven
			                                                                                                                                                                                                                                                                 		// upgrade runs on the UI thread. Invoke mode is used
			                                                                                                                                                                                                                                                                 		// because myResult is read right after the call. The
			                                                                                                                                                                                                                                                                 		// callback returns true only if the upgrade ran and
			                                                                                                                                                                                                                                                                 		// asks for a rebuild.
			                                                                                                                                                                                                                                                                 		if (mur.MustUpgrade)
			                                                                                                                                                                                                                                                                 		{
			                                                                                                                                                                                                                                                                 			var myResult = false;
			                                                                                                                                                                                                                                                                 			this.SyncOrAsyncInvoke(AsyncMode.Invoke, () =>
			                                                                                                                                                                                                                                                                 			                                         	{
			                                                                                                                                                                                                                                                                 			                                         		var hur = HighLevelUpgradeController.CheckUpgradeProjectAndDependencies(this, ref fileOrFolderPath, false, true, () => { }, new LayoutDownloadController(), new WidgetDownloadController(), mur, true, false);
			                                                                                                                                                                                                                                                                 			                                         		myResult = hur != null && hur.MustRebuild;
			                                                                                                                                                                                                                                                                 			                                         	});
			                                                                                                                                                                                                                                                                 			return myResult;
			                                                                                                                                                                                                                                                                 		}

			                                                                                                                                                                                                                                                                 		return false;
			                                                                                                                                                                                                                                                                 	}
			                                                                                                                                                                                                                        ));

			var result = heller.RestoreBackup(new RestoreBackupInformation
			                                  {
			                                  	BackupZipFilePath = rwi.ArchiveToRestore,
			                                  	NewWebName = rwi.NewWebsiteName,
			                                  	Progress = restoreBackgroundWorker.GetCancelable()
			                                  });

			// The destination is wrapped as a directory, not a file.
			ProjectPathToLoad = new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(result.DestinationFolderPath));
			WantRebuild = result.WantRebuild;
			_warnings = result.Warnings;
		}

		private void restoreBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Progress whose state is not a string sets the text to null.
			var txt = e.UserState as string;
			progressControl.Text = txt;
		}

		private void restoreBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancellation, whether flagged or raised as an OperationCanceledException, is not
			// treated as an error: the dialog just closes with Cancel.
			if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
			{
				// kein Fehler !!
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else
			{
				if (e.Error != null)
				{
					_exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
					// Marks the failure as a restore failure, so Previous goes back to the
					// destination page.
					_isListFillError = false;
					errorTextMemoEdit.Text = ExceptionHelper.CheckUnwindAutomatially(e.Error).Message;
					wizardControl.SelectedTabPage = errorOccurredWizardPage;

					PerformUpdateUI(null);
				}
				else
				{
					WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich wiederhergestellt");
					wizardControl.SelectedTabPage = successWizardPage;

					PerformUpdateUI(null);

					this.checkShowWarnings();
				}
			}
		}

		#region wizardControl_CancelButtonClick

		/// <summary>
		/// Cancel behaves differently on each page. Confirmations default to No, and answering No
		/// sets DialogResult to None so the dialog stays open.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == progressWizardPage)
			{
				if (MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.checkStopRestoreBackgroundWorker();
					// Reports OK if the restore already finished and set a destination before the
					// cancel took effect, and Cancel otherwise.
					DialogResult = ProjectPathToLoad != null ? DialogResult.OK : DialogResult.Cancel;
					Close();
				}
				else
				{
					DialogResult = DialogResult.None;
				}
			}
			else if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
				if (fillFilesListBackgroundWorker.IsBusy)
				{
					if (MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						checkStopFillBackgroundWorker();
						DialogResult = DialogResult.Cancel;
						Close();
					}
					else
					{
						DialogResult = DialogResult.None;
					}
				}
				else
				{
					DialogResult = DialogResult.Cancel;
					Close();
				}
			}
			else if (wizardControl.SelectedTabPage == successWizardPage)
			{
				// On the success page the Cancel button reads Close and returns OK, so the caller
				// loads the restored project.
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}

			PerformUpdateUI(null);
		}

		#endregion

		#region wizardControl_NextButtonClick

		/// <summary>
		/// Only the destination page is handled here. The page switches to progress before the
		/// restore starts, which hides Next and Previous for the whole run.
		/// </summary>
		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == selectDestinationWizardPage)
			{
				wizardControl.SelectedTabPage = progressWizardPage;
				doRestore();
			}

			PerformUpdateUI(null);
		}

		#endregion

		#region wizardControl_PreviousButtonClick

		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
			{
				// For example, after a failed restore, Previous returns to the name page with the
				// name still filled in.
				wizardControl.SelectedTabPage = _isListFillError ? welcomeWizardPage : selectDestinationWizardPage;
			}

			PerformUpdateUI(null);
		}

		#endregion

		#region wizardControl_SelectedTabPageChanged

		private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Runs only when moving forward from the welcome page and the user has never typed a
			// name. In that case the name becomes the last segment of a folder path that is unique
			// inside the projects folder, derived from the checked archive's Name.
			if (wizardControl.SelectedTabPage == selectDestinationWizardPage && e.PrevPage == welcomeWizardPage)
			{
				if (!_everChangedTextManually && _selection.SelectedCount > 0)
				{
					// The finally block resets the flag even if the name lookup throws, so later
					// user edits are still recorded.
					_ignoreTextChange = true;
					try
					{
						NewFolderNameTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath(ProducerFileHelper.GetUniqueFolderNameInFolder(MainHost.Instance.FolderStorageManager.ProjectsFolder.FullName, ((BackupArchiveFileInfo) _selection.GetSelectedRow(0)).Name));
						NewFolderNameTextBox.Focus();
						// Puts the caret at the end without selecting anything, so typing appends
						// to the suggestion.
						NewFolderNameTextBox.SelectionStart = NewFolderNameTextBox.Text.Length;
						NewFolderNameTextBox.SelectionLength = 0;
					}
					finally
					{
						_ignoreTextChange = false;
					}
				}
			}

			PerformUpdateUI(null);
		}

		#endregion

		#region wizardControl_SelectedTabPageChanging

		private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// The new list replaces the old contents in one locked step, so fillFilesGrid never copies
		/// a half-filled list.
		/// </summary>
		private void fillFilesListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();

			var controller = new ProjectRestoreLocationsController(MainHost.Instance, fillFilesListBackgroundWorker.GetCancelable());
			BackupArchiveFileInfo[] files = controller.GetAllFileInfos();

			lock (_backupArchiveFiles)
			{
				_backupArchiveFiles.Clear();
				_backupArchiveFiles.AddRange(files);
			}
		}

		private void fillFilesListBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// A cancelled load still shows the grid with whatever the list holds. An error goes to the
		/// error page, and Previous from there returns to the welcome page.
		/// </summary>
		private void fillFilesListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
			{
				hideGridFillProgress();
				fillFilesGrid();
			}
			else
			{
				if (e.Error != null)
				{
					_exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
					_isListFillError = true;

					errorTextMemoEdit.Text = ExceptionHelper.CheckUnwindAutomatially(e.Error).Message;
					wizardControl.SelectedTabPage = errorOccurredWizardPage;

					PerformUpdateUI(null);
				}
				else
				{
					hideGridFillProgress();

					fillFilesGrid();
				}
			}
		}

		/// <summary>
		/// Binds a copy made with ToArray, so later changes to the list appear only after this is
		/// called again. CustomColumnSort and CmdOpen_Click cast DataSource back to
		/// BackupArchiveFileInfo[], so it must remain an array.
		/// </summary>
		private void fillFilesGrid()
		{
			if (!_everAttachedChecks)
			{
				_everAttachedChecks = true;
				_selection.Attach(filesGridView);
				_selection.CheckMarkColumn.VisibleIndex = 0;
			}

			lock (_backupArchiveFiles)
			{
				filesGridControl.DataSource = _backupArchiveFiles.ToArray();
			}
		}

		#region addFileToArchiveList

		/// <summary>
		/// Appends without looking for an existing entry. CmdOpen_Click then locates the row by its
		/// full path.
		/// </summary>
		private void addFileToArchiveList(ZlpFileInfo file)
		{
			lock (_backupArchiveFiles)
			{
				_backupArchiveFiles.Add(new BackupArchiveFileInfo(file));
			}
		}

		#endregion

		/// <summary>
		/// Lays the progress panel exactly over the grid and hides the grid until loading ends.
		/// </summary>
		private void showGridFillProgress()
		{
			gridFillingProgressPanel.Size = filesGridControl.Size;
			gridFillingProgressPanel.Location = filesGridControl.Location;

			gridFillingProgressPanel.Visible = true;
			filesGridControl.Visible = false;

			PerformUpdateUI(null);
		}

		private void hideGridFillProgress()
		{
			filesGridControl.Visible = true;
			gridFillingProgressPanel.Visible = false;

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs after Load, so the selection handler is already attached when loading begins.
		/// </summary>
		private void RestoreBackupWizardForm_Shown(object sender, EventArgs e)
		{
			showGridFillProgress();
			PerformUpdateUI(null);

			fillFilesListBackgroundWorker.RunWorkerAsync();
			PerformUpdateUI(null);
		}


		/// <summary>
		/// The file dialog is limited to zip files and starts in the backup folder.
		/// </summary>
		private void CmdOpen_Click(object sender, EventArgs e)
		{
			using (var ofd = new OpenFileDialog())
			{
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;

				ofd.Filter = Resources.RestoreBackupWizardForm_CmdOpen_Click_Backup_archives + "|*.zip";
				ofd.FilterIndex = 1;
				ofd.RestoreDirectory = true;

				ofd.InitialDirectory = MainHost.Instance.FolderStorageManager.BackupFolder.FullName;

				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					var file = new ZlpFileInfo(ofd.FileName);

					// Waits for the list worker first. Its DoWork clears the list, so adding the
					// file before it ends could lose the file.
					this.checkStopFillBackgroundWorker();

					addFileToArchiveList(file);
					this.fillFilesGrid();

					PerformUpdateUI(null);

					// Array index i is a data source index, but the grid shows rows sorted by
					// date. GetRowHandle maps the index to the displayed row before it is checked.
					// Next still requires exactly one checked row in total.
					var items = (BackupArchiveFileInfo[]) filesGridView.DataSource;
					for (var i = 0;
					     i < items.Length;
					     i++)
					{
						var bafi = items[i];
						// Paths are compared case-insensitively, and the first match wins.
						if (string.Compare(bafi.File.FullName, file.FullName, StringComparison.OrdinalIgnoreCase) == 0)
						{
							var rh = filesGridView.GetRowHandle(i);
							_selection.SelectRow(rh, true, _selection.View);
							break;
						}
					}

					PerformUpdateUI(null);
				}
			}
		}


		/// <summary>
		/// The size and date columns display formatted text, so sorting uses the raw FileSize and
		/// FileChangeDate of the bound array rows. Otherwise a text sort would place a size shown
		/// as 10 before one shown as 9.
		/// </summary>
		private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column == sizeGridColumn)
			{
				var entry1 = ((BackupArchiveFileInfo[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
				var entry2 = ((BackupArchiveFileInfo[]) filesGridView.DataSource)[e.ListSourceRowIndex2];

				e.Handled = true;
				e.Result = Comparer.Default.Compare(entry1.FileSize, entry2.FileSize);
				return;
			}

			if (e.Column == modifiedAtGridColumn)
			{
				var entry1 = ((BackupArchiveFileInfo[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
				var entry2 = ((BackupArchiveFileInfo[]) filesGridView.DataSource)[e.ListSourceRowIndex2];

				e.Handled = true;
				e.Result = Comparer.Default.Compare(entry1.FileChangeDate, entry2.FileChangeDate);
			}
		}

		/// <summary>
		/// Only edits the user makes count as manual. Every change refreshes the Next button.
		/// </summary>
		private void NewFolderNameTextBox_EditValueChanged(object sender, EventArgs e)
		{
			if (!_ignoreTextChange)
			{
				_everChangedTextManually = true;
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Opens the checked archive through the shell and assumes one row is checked.
		/// </summary>
		private void openItemHyperLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;

			var file = ((BackupArchiveFileInfo) _selection.GetSelectedRow(0)).File;

			MainHost.Instance.ShellExecute(file.FullName);
		}

		/// <summary>
		/// Each warning is separated from the next by one blank line.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			var result = string.Join(Environment.NewLine + Environment.NewLine, _warnings.ToArray());

			using (var tbf = new TextBoxForm(result, Resources.RestoreBackupSkinnedWizardForm_pictureBox1_Click_Warnings, 0, null))
			{
				tbf.ShowDialog(this);
			}
		}

		#endregion

		/// <summary>
		/// Shows the full trace of the stored error, which either worker may have set.
		/// </summary>
		private void mySimpleButton1_Click(object sender, EventArgs e)
		{
			var message = Logger.MakeTraceMessage(_exception);

			using (var tbf = new TextBoxForm(message, Resources.SR_ErrorMessage, 0, null))
			{
				tbf.ShowDialog(this);
			}
		}

		private void buttonServerBackup_Click(object sender, EventArgs e)
		{
			ServerBackendDashboardShower.ShowDashboard(ServerBackendDashboardShower.Mode.Backup);
		}

		#region Component Designer generated code

		/// <summary>
		/// The components container owns the tooltip controller.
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
		/// Builds the five wizard pages in order: welcome, destination, progress, error and
		/// success. It wires the wizard, worker, grid and form events to the handlers above and
		/// enables cancellation and progress reporting on both workers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreBackupSkinnedWizardForm));
			this.wizardControl = new MyWizardTabControl();
			this.welcomeWizardPage = new MyWizardTabPage();
			this.openItemHyperLink = new MyHyperLinkEdit();
			this.gridFillingProgressPanel = new MyPanelControl();
			this.labelControl2 = new MyLabelControl();
			this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.filesGridControl = new MyGridControl();
			this.filesGridView = new MyGridView();
			this.nameGridColumn = new GridColumn();
			this.sizeGridColumn = new GridColumn();
			this.modifiedAtGridColumn = new GridColumn();
			this.nonVisibleFileExists = new GridColumn();
			this.nonVisibleSizeNumeric = new GridColumn();
			this.nonVisibleFileChangeDate = new GridColumn();
			this.buttonServerBackup = new MyInDialogButton();
			this.CmdOpen = new MyInDialogButton();
			this.selectDestinationWizardPage = new MyWizardTabPage();
			this.NewFolderNameTextBox = new MyTextEdit();
			this.NewFolderNameLabel = new MyLabelControl();
			this.progressWizardPage = new MyWizardTabPage();
			this.progressControl = new WizardProgressUserControlSimple();
			this.errorOccurredWizardPage = new MyWizardTabPage();
			this.mySimpleButton1 = new MySimpleButton();
			this.errorTextMemoEdit = new MyMemoEdit();
			this.successWizardPage = new MyWizardTabPage();
			this.warningsPictureBox = new MyPictureBox();
			this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
			this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
			this.fillFilesListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.restoreBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize) (this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.openItemHyperLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.gridFillingProgressPanel)).BeginInit();
			this.gridFillingProgressPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.marqueeProgressBarControl1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.filesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.filesGridView)).BeginInit();
			this.selectDestinationWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.NewFolderNameTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.NewFolderNameTextBox.Properties)).BeginInit();
			this.progressWizardPage.SuspendLayout();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.errorTextMemoEdit.Properties)).BeginInit();
			this.successWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.warningsPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Location = new System.Drawing.Point(0, 60);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.Size = new System.Drawing.Size(534, 298);
			this.wizardControl.TabIndex = 6;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			                                     {
			                                     	this.welcomeWizardPage,
			                                     	this.selectDestinationWizardPage,
			                                     	this.progressWizardPage,
			                                     	this.errorOccurredWizardPage,
			                                     	this.successWizardPage
			                                     });
			this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
			this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
			this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
			// 
			// welcomeWizardPage
			// 
			this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.welcomeWizardPage.Controls.Add(this.openItemHyperLink);
			this.welcomeWizardPage.Controls.Add(this.gridFillingProgressPanel);
			this.welcomeWizardPage.Controls.Add(this.filesGridControl);
			this.welcomeWizardPage.Controls.Add(this.buttonServerBackup);
			this.welcomeWizardPage.Controls.Add(this.CmdOpen);
			this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			this.welcomeWizardPage.Size = new System.Drawing.Size(534, 298);
			this.welcomeWizardPage.Text = "Website wiederherstellen";
			// 
			// openItemHyperLink
			// 
			this.openItemHyperLink.AllowAutoWidth = true;
			this.openItemHyperLink.CausesValidation = false;
			this.openItemHyperLink.EditValue = "Öffnen";
			this.openItemHyperLink.HoverColor = System.Drawing.Color.Empty;
			this.openItemHyperLink.Location = new System.Drawing.Point(436, 247);
			this.openItemHyperLink.Name = "openItemHyperLink";
			this.openItemHyperLink.Properties.AllowFocused = false;
			this.openItemHyperLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.openItemHyperLink.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.openItemHyperLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 110, 195);
			this.openItemHyperLink.Properties.Appearance.Options.UseBackColor = true;
			this.openItemHyperLink.Properties.Appearance.Options.UseFont = true;
			this.openItemHyperLink.Properties.Appearance.Options.UseForeColor = true;
			this.openItemHyperLink.Properties.Appearance.Options.UseTextOptions = true;
			this.openItemHyperLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.openItemHyperLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.openItemHyperLink.Properties.ReadOnly = true;
			this.openItemHyperLink.Size = new System.Drawing.Size(49, 24);
			this.openItemHyperLink.TabIndex = 9;
			this.openItemHyperLink.Visible = false;
			this.openItemHyperLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.openItemHyperLink_OpenLink);
			// 
			// gridFillingProgressPanel
			// 
			this.gridFillingProgressPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			                                                                              | System.Windows.Forms.AnchorStyles.Left)
			                                                                             | System.Windows.Forms.AnchorStyles.Right)));
			this.gridFillingProgressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.gridFillingProgressPanel.Appearance.Options.UseBackColor = true;
			this.gridFillingProgressPanel.Controls.Add(this.labelControl2);
			this.gridFillingProgressPanel.Controls.Add(this.marqueeProgressBarControl1);
			this.gridFillingProgressPanel.Location = new System.Drawing.Point(284, 36);
			this.gridFillingProgressPanel.Name = "gridFillingProgressPanel";
			this.gridFillingProgressPanel.Padding = new System.Windows.Forms.Padding(9);
			this.gridFillingProgressPanel.Size = new System.Drawing.Size(207, 76);
			this.gridFillingProgressPanel.TabIndex = 5;
			this.gridFillingProgressPanel.Visible = false;
			// 
			// labelControl2
			// 
			this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseForeColor = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl2.IsGrayed = false;
			this.labelControl2.Location = new System.Drawing.Point(12, 43);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(183, 19);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Lade";
			// 
			// marqueeProgressBarControl1
			// 
			this.marqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.marqueeProgressBarControl1.EditValue = 0;
			this.marqueeProgressBarControl1.Location = new System.Drawing.Point(14, 21);
			this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
			this.marqueeProgressBarControl1.Size = new System.Drawing.Size(179, 18);
			this.marqueeProgressBarControl1.TabIndex = 0;
			// 
			// filesGridControl
			// 
			this.filesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridControl.Location = new System.Drawing.Point(44, 19);
			this.filesGridControl.MainView = this.filesGridView;
			this.filesGridControl.Name = "filesGridControl";
			this.filesGridControl.Size = new System.Drawing.Size(441, 219);
			this.filesGridControl.TabIndex = 6;
			this.filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			                                              {
			                                              	this.filesGridView
			                                              });
			// 
			// filesGridView
			// 
			this.filesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filesGridView.Columns.AddRange(new GridColumn[]
			                                    {
			                                    	this.nameGridColumn,
			                                    	this.sizeGridColumn,
			                                    	this.modifiedAtGridColumn,
			                                    	this.nonVisibleFileExists,
			                                    	this.nonVisibleSizeNumeric,
			                                    	this.nonVisibleFileChangeDate
			                                    });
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
			this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.filesGridView.OptionsView.EnableAppearanceOddRow = true;
			this.filesGridView.OptionsView.ShowGroupPanel = false;
			this.filesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.filesGridView.OptionsView.ShowIndicator = false;
			this.filesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.filesGridView.SortInfo.AddRange(new GridColumnSortInfo[]
			                                     {
			                                     	new GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)
			                                     });
			this.filesGridView.CustomColumnSort += new CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
			// 
			// nameGridColumn
			// 
			this.nameGridColumn.Caption = "Name";
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.Visible = true;
			this.nameGridColumn.VisibleIndex = 0;
			this.nameGridColumn.Width = 236;
			// 
			// sizeGridColumn
			// 
			this.sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this.sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.sizeGridColumn.Caption = "Größe";
			this.sizeGridColumn.FieldName = "PrintableFileSize";
			this.sizeGridColumn.MinWidth = 10;
			this.sizeGridColumn.Name = "sizeGridColumn";
			this.sizeGridColumn.OptionsColumn.AllowSize = false;
			this.sizeGridColumn.OptionsColumn.FixedWidth = true;
			this.sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.sizeGridColumn.Visible = true;
			this.sizeGridColumn.VisibleIndex = 1;
			this.sizeGridColumn.Width = 60;
			// 
			// modifiedAtGridColumn
			// 
			this.modifiedAtGridColumn.Caption = "Geändert";
			this.modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
			this.modifiedAtGridColumn.MinWidth = 10;
			this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
			this.modifiedAtGridColumn.OptionsColumn.AllowSize = false;
			this.modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
			this.modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.modifiedAtGridColumn.Visible = true;
			this.modifiedAtGridColumn.VisibleIndex = 2;
			this.modifiedAtGridColumn.Width = 120;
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
			// buttonServerBackup
			// 
			this.buttonServerBackup.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonServerBackup.Appearance.Options.UseFont = true;
			this.buttonServerBackup.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonServerBackup.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonServerBackup.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonServerBackup.Location = new System.Drawing.Point(172, 245);
			this.buttonServerBackup.Name = "buttonServerBackup";
			this.buttonServerBackup.Size = new System.Drawing.Size(123, 28);
			this.buttonServerBackup.TabIndex = 8;
			this.buttonServerBackup.Text = "Server-Backup";
			this.buttonServerBackup.WantDrawFocusRectangle = false;
			this.buttonServerBackup.Click += new System.EventHandler(this.buttonServerBackup_Click);
			// 
			// CmdOpen
			// 
			this.CmdOpen.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CmdOpen.Appearance.Options.UseFont = true;
			this.CmdOpen.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdOpen.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdOpen.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdOpen.Location = new System.Drawing.Point(44, 245);
			this.CmdOpen.Name = "CmdOpen";
			this.CmdOpen.Size = new System.Drawing.Size(123, 28);
			this.CmdOpen.TabIndex = 7;
			this.CmdOpen.Text = "Anderes Backup";
			this.CmdOpen.WantDrawFocusRectangle = false;
			this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
			// 
			// selectDestinationWizardPage
			// 
			this.selectDestinationWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.selectDestinationWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.selectDestinationWizardPage.Controls.Add(this.NewFolderNameTextBox);
			this.selectDestinationWizardPage.Controls.Add(this.NewFolderNameLabel);
			this.selectDestinationWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.selectDestinationWizardPage.Name = "selectDestinationWizardPage";
			this.selectDestinationWizardPage.Size = new System.Drawing.Size(534, 298);
			this.selectDestinationWizardPage.Text = "Ziel";
			// 
			// NewFolderNameTextBox
			// 
			this.NewFolderNameTextBox.CueText = null;
			this.NewFolderNameTextBox.Location = new System.Drawing.Point(44, 44);
			this.NewFolderNameTextBox.Name = "NewFolderNameTextBox";
			this.NewFolderNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.NewFolderNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.NewFolderNameTextBox.Properties.Appearance.Options.UseFont = true;
			this.NewFolderNameTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.NewFolderNameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.NewFolderNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.NewFolderNameTextBox.Properties.AutoHeight = false;
			this.NewFolderNameTextBox.Properties.NullValuePrompt = null;
			this.NewFolderNameTextBox.Size = new System.Drawing.Size(449, 30);
			this.NewFolderNameTextBox.TabIndex = 3;
			this.NewFolderNameTextBox.EditValueChanged += new System.EventHandler(this.NewFolderNameTextBox_EditValueChanged);
			// 
			// NewFolderNameLabel
			// 
			this.NewFolderNameLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.NewFolderNameLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.NewFolderNameLabel.Appearance.Options.UseFont = true;
			this.NewFolderNameLabel.Appearance.Options.UseForeColor = true;
			this.NewFolderNameLabel.IsGrayed = false;
			this.NewFolderNameLabel.Location = new System.Drawing.Point(44, 22);
			this.NewFolderNameLabel.Name = "NewFolderNameLabel";
			this.NewFolderNameLabel.Size = new System.Drawing.Size(219, 19);
			this.NewFolderNameLabel.TabIndex = 2;
			this.NewFolderNameLabel.Text = "Als Website-Name wiederherstellen:";
			// 
			// progressWizardPage
			// 
			this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.progressWizardPage.Controls.Add(this.progressControl);
			this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.progressWizardPage.Name = "progressWizardPage";
			this.progressWizardPage.Size = new System.Drawing.Size(534, 298);
			this.progressWizardPage.Tag = "hideheader";
			this.progressWizardPage.Text = "Wiederherstellung";
			// 
			// progressControl
			// 
			this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.Appearance.Options.UseFont = true;
			this.progressControl.Appearance.Options.UseForeColor = true;
			this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressControl.Location = new System.Drawing.Point(44, 19);
			this.progressControl.Name = "progressControl";
			this.progressControl.Size = new System.Drawing.Size(449, 261);
			this.progressControl.StatusText = "Bitte warten Sie";
			this.progressControl.TabIndex = 5;
			// 
			// errorOccurredWizardPage
			// 
			this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			this.errorOccurredWizardPage.Size = new System.Drawing.Size(534, 298);
			this.errorOccurredWizardPage.Text = "Fehler";
			// 
			// mySimpleButton1
			// 
			this.mySimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mySimpleButton1.Appearance.Options.UseFont = true;
			this.mySimpleButton1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.mySimpleButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.Location = new System.Drawing.Point(44, 245);
			this.mySimpleButton1.Name = "mySimpleButton1";
			this.mySimpleButton1.Size = new System.Drawing.Size(93, 28);
			this.mySimpleButton1.TabIndex = 8;
			this.mySimpleButton1.Text = "Details";
			this.mySimpleButton1.WantDrawFocusRectangle = false;
			this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
			// 
			// errorTextMemoEdit
			// 
			this.errorTextMemoEdit.CueText = null;
			this.errorTextMemoEdit.Location = new System.Drawing.Point(44, 19);
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = null;
			this.errorTextMemoEdit.Properties.ReadOnly = true;
			this.errorTextMemoEdit.Size = new System.Drawing.Size(449, 219);
			this.errorTextMemoEdit.TabIndex = 2;
			// 
			// successWizardPage
			// 
			this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.successWizardPage.Controls.Add(this.warningsPictureBox);
			this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.successWizardPage.Name = "successWizardPage";
			this.successWizardPage.Size = new System.Drawing.Size(534, 298);
			this.successWizardPage.Tag = "hideheader";
			this.successWizardPage.Text = "Erfolg!";
			// 
			// warningsPictureBox
			// 
			this.warningsPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.warningsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.warningsPictureBox.Image = ((System.Drawing.Image) (resources.GetObject("warningsPictureBox.Image")));
			this.warningsPictureBox.Location = new System.Drawing.Point(259, 234);
			this.warningsPictureBox.Name = "warningsPictureBox";
			this.warningsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.warningsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.warningsPictureBox.TabIndex = 26;
			this.warningsPictureBox.TabStop = false;
			this.toolTipController1.SetToolTip(this.warningsPictureBox, "Warnungen anzeigen");
			this.warningsPictureBox.Visible = false;
			this.warningsPictureBox.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// myWizardFooterPanelControl1
			// 
			this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
			this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 358);
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(534, 44);
			this.myWizardFooterPanelControl1.TabIndex = 5;
			// 
			// wizardTopPanel
			// 
			this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wizardTopPanel.Location = new System.Drawing.Point(0, 0);
			this.wizardTopPanel.Name = "wizardTopPanel";
			this.wizardTopPanel.Size = new System.Drawing.Size(534, 60);
			this.wizardTopPanel.TabIndex = 4;
			// 
			// fillFilesListBackgroundWorker
			// 
			this.fillFilesListBackgroundWorker.WorkerReportsProgress = true;
			this.fillFilesListBackgroundWorker.WorkerSupportsCancellation = true;
			this.fillFilesListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillFilesListBackgroundWorker_DoWork);
			this.fillFilesListBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillFilesListBackgroundWorker_ProgressChanged);
			this.fillFilesListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillFilesListBackgroundWorker_RunWorkerCompleted);
			// 
			// restoreBackgroundWorker
			// 
			this.restoreBackgroundWorker.WorkerReportsProgress = true;
			this.restoreBackgroundWorker.WorkerSupportsCancellation = true;
			this.restoreBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.restoreBackgroundWorker_DoWork);
			this.restoreBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.restoreBackgroundWorker_ProgressChanged);
			this.restoreBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.restoreBackgroundWorker_RunWorkerCompleted);
			// 
			// RestoreBackupSkinnedWizardForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(534, 402);
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.wizardTopPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RestoreBackupSkinnedWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Backup wiederherstellen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestoreBackupWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.RestoreBackupWizardForm_Load);
			this.Shown += new System.EventHandler(this.RestoreBackupWizardForm_Shown);
			((System.ComponentModel.ISupportInitialize) (this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.openItemHyperLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.gridFillingProgressPanel)).EndInit();
			this.gridFillingProgressPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.marqueeProgressBarControl1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.filesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.filesGridView)).EndInit();
			this.selectDestinationWizardPage.ResumeLayout(false);
			this.selectDestinationWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.NewFolderNameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.NewFolderNameTextBox)).EndInit();
			this.progressWizardPage.ResumeLayout(false);
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.errorTextMemoEdit.Properties)).EndInit();
			this.successWizardPage.ResumeLayout(false);
			this.successWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.warningsPictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
