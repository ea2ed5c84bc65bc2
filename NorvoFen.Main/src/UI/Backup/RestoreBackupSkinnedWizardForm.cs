/*
 * Lists backup zip archives found under the application's backup folder, lets the user tick
 * exactly one, choose a new folder name and restore it into a new project folder. Two
 * BackgroundWorkers do the slow work: one fills the archive list after the form is shown, the
 * other runs the restore; each completion handler either closes on cancellation, routes to the
 * error page, or advances the wizard. Shared fields carry state between these handlers: the
 * archive list, the last exception and which stage failed, and ProjectPathToLoad once a restore
 * succeeds. DoUpdateUI recomputes button state for the current page and is re-run after nearly
 * every state change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.Main.UI.Projects;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Backup;
using NorvoFen.RuntimeGui.ExtendedGrid;
using System.Threading;
using NorvoFen.Main.Properties;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;
using ZetaLongPaths.Native;

namespace NorvoFen.Main.UI.Backup
{
   public partial class RestoreBackupSkinnedWizardForm : DevExpressXtraFormBase
   {
      /// <summary>
      /// Filled on the list worker's thread and appended to on the UI thread, so Clear and Add both
      /// lock on it; fillFilesGrid binds a ToArray snapshot, so later additions appear only after
      /// another fillFilesGrid call.
      /// </summary>
      private readonly List<BackupArchiveFileInfo> _backupArchiveFiles =
         new List<BackupArchiveFileInfo>();
      /// <summary>
      /// Check-mark selection over the grid rows; it is attached lazily in fillFilesGrid, and its
      /// SelectedCount decides whether Next and the open link are available.
      /// </summary>
      private readonly GridCheckMarksSelection _selection =
         new GridCheckMarksSelection();


      public RestoreBackupSkinnedWizardForm()
      {
         InitializeComponent();
      }


      /// <summary>
      /// Null until a restore finishes without exception; the cancel handler uses it to choose OK
      /// or Cancel as the dialog result.
      /// </summary>
      public FileOrDirectoryInfo ProjectPathToLoad { get; private set; }


      /// <summary>
      /// Buttons are reset first and then adjusted per page, so every branch only lists what
      /// differs from the wizard's defaults.
      /// </summary>
      public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
      {
         if (UuiController.ShouldProcess(information))
         {
            base.DoUpdateUI(information);

            wizardControl.ResetButtons();
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
               wizardControl.PreviousButton.Visible = false;

               // While the archive list is still loading, neither Next nor the open link is
               // offered because the selection is not final.
               if (fillFilesListBackgroundWorker.IsBusy)
               {
                  wizardControl.NextButton.Enabled = false;
                  openItemHyperLink.Visible = false;
               }
               else
               {
                  // Exactly one ticked archive is required; with none or two ticked both Next and
                  // the open link stay unavailable.
                  wizardControl.NextButton.Enabled = _selection.SelectedCount == 1;
                  openItemHyperLink.Visible = _selection.SelectedCount == 1;
               }
            }
            else if (wizardControl.SelectedTabPage == selectDestinationWizardPage)
            {
               // A name of only spaces trims to empty and keeps Next disabled, matching the
               // trimmed value doRestore passes to the worker.
               wizardControl.NextButton.Enabled = !String.IsNullOrEmpty(NewFolderNameTextBox.Text.Trim());
               wizardControl.NextButton.Text = Properties.Resources.Str_UIHelper_ButtonStartStopTextStart;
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
               wizardControl.CancelButton.Text = Properties.Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
            }
            else
            {
               // Any page not handled above raises an exception, so a new wizard page needs its
               // own branch here.
               throw new Exception();
            }
         }
      }


      /// <summary>
      /// Skipped in the designer; the list fill itself is started later in the Shown handler, after
      /// the form is visible.
      /// </summary>
      private void RestoreBackupWizardForm_Load(object sender, EventArgs e)
      {
         if (!DesignMode)
         {
            _selection.SelectionChanged += selection_SelectionChanged;
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
         }
      }

      private void selection_SelectionChanged(object sender, EventArgs e)
      {
         PerformUpdateUI();
      }


      /// <summary>
      /// A user close is refused while either worker runs; the cancel handler stops the worker
      /// before calling Close, so its own close is not blocked by this check.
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


      private void restoreBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
      {
         // Values come from doRestore, so the worker thread reads no controls.
         var info = (RestoreWorkerInformation)e.Argument;

         // Cleared first so a failed or cancelled restore leaves it null.
         ProjectPathToLoad = null;
         var controller = new WebProjectBackupController(null, MainHost.Current, MainHost.Current);
         string newDirectory = controller.RestoreBackup(
            info.ArchiveToRestore, info.NewWebsiteName,
            new Cancelable(delegate
                              {
                                 // The callback reports Cancel once CancelAsync has been
                                 // requested, letting RestoreBackup stop when the user cancels.
                                 return restoreBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.KeepGoing;
                              } ));
         // Reached only when RestoreBackup returns normally, so a non-null value means the new
         // folder exists.
         ProjectPathToLoad = new FileOrDirectoryInfo(new ZlpDirectoryInfo(newDirectory));
      }


      private void restoreBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         // An empty or non-string progress state hides the log box; any text shows it.
         string text = e.UserState as String;
         if (String.IsNullOrEmpty(text))
         {
            progressControl.Text = text;
            progressControl.SetLogTextBoxInvisible();
         }
         else
         {
            progressControl.Text = text;
            progressControl.SetLogTextBoxVisible();
         }
      }


      private void restoreBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         // Both a BackgroundWorker cancellation and a thrown CancelOperationException count as
         // cancelling, and the dialog closes with Cancel.
         if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error))
         {
            DialogResult = DialogResult.Cancel;
            Close();
         }
         else if (e.Error != null)
         {
            _exception = e.Error;
            // Marks the failure as a restore failure, so Previous on the error page returns to the
            // destination page.
            _isListFillError = false;
            errorTextMemoEdit.Text = e.Error.Message;
            wizardControl.SelectedTabPage = errorOccurredWizardPage;

            PerformUpdateUI();
         }
         else
         {
            // Show Success page
            wizardControl.SelectedTabPage = successWizardPage;

            PerformUpdateUI();
         }
      }


      /// <summary>
      /// Snapshot of the UI choices handed to the restore worker as its argument.
      /// </summary>
      private class RestoreWorkerInformation
      {
         public ZlpFileInfo ArchiveToRestore { get; set; }
         public string NewWebsiteName { get; set; }
      }


      private void doRestore()
      {
         // GetSelectedRow(0) relies on the welcome page having allowed Next only with exactly one
         // ticked archive.
         var workerInformation = new RestoreWorkerInformation
            {
               NewWebsiteName = NewFolderNameTextBox.Text.Trim(),
               ArchiveToRestore = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).File
            };

         PerformUpdateUI();

         // The progress page hides Next, so this cannot be started a second time while the worker
         // is busy.
         restoreBackgroundWorker.RunWorkerAsync(workerInformation);

         PerformUpdateUI();
      }


      /// <summary>
      /// CancelAsync only requests a stop; IsBusy clears when the completion callback posted to the
      /// UI thread runs, so the loop pumps messages with DoEvents every 200 ms, and completion
      /// handlers may run inside this loop.
      /// </summary>
      private void checkStopRestoreBackgroundWorker()
      {
         if (restoreBackgroundWorker.IsBusy)
         {
            restoreBackgroundWorker.CancelAsync();
            while (restoreBackgroundWorker.IsBusy)
            {
               Thread.Sleep(200);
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
               Thread.Sleep(200);
               Application.DoEvents();
            }
         }
      }


      /// <summary>
      /// Last worker error, kept for the trace button.
      /// </summary>
      private Exception _exception;
      /// <summary>
      /// True when the error page was reached from the list fill, false from the restore;
      /// wizardControl_PreviousButtonClick picks its target page from it.
      /// </summary>
      private bool _isListFillError;

      private void mySimpleButton1_Click(object sender, EventArgs e)
      {
         // Shows the full trace of the stored exception in a modal text box owned by this form.
         string traceMessage = Logger.MakeTraceMessage(_exception);

         using (var traceForm = new TextBoxForm(traceMessage, Resources.SR_ErrorMessage))
         {
            traceForm.ShowDialog(this);
         }
      }


      /// <summary>
      /// On the progress and loading pages the user must confirm; answering No resets DialogResult
      /// to None so the form stays open.
      /// </summary>
      private void wizardControl_CancelButtonClick(object sender, EventArgs e)
      {
         if (wizardControl.SelectedTabPage == progressWizardPage)
         {
            if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation, RuntimeBaseConfiguration.ApplicationTitle,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
               checkStopRestoreBackgroundWorker();
               // ProjectPathToLoad can already be set if the restore finished before the stop took
               // effect, in which case the dialog still reports OK.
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
               if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation, RuntimeBaseConfiguration.ApplicationTitle,
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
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
            DialogResult = DialogResult.OK;
            Close();
         }
         else
         {
            DialogResult = DialogResult.Cancel;
            Close();
         }

         PerformUpdateUI();
      }


      /// <summary>
      /// Only the destination page starts work; switching to the progress page first makes
      /// DoUpdateUI hide its buttons before the worker starts.
      /// </summary>
      private void wizardControl_NextButtonClick(object sender, EventArgs e)
      {
         if (wizardControl.SelectedTabPage == selectDestinationWizardPage)
         {
            wizardControl.SelectedTabPage = progressWizardPage;
            doRestore();
         }

         PerformUpdateUI();
      }


      /// <summary>
      /// Returns to whichever stage failed, as recorded in _isListFillError.
      /// </summary>
      private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
      {
         if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
         {
            if (_isListFillError)
            {
               wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            else
            {
               wizardControl.SelectedTabPage = selectDestinationWizardPage;
            }
         }

         PerformUpdateUI();
      }


      /// <summary>
      /// When entering the destination page from the welcome page and the user never typed a name,
      /// a folder name unique within the projects folder is proposed from the selected archive's
      /// name.
      /// </summary>
      private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
      {
         if (wizardControl.SelectedTabPage == selectDestinationWizardPage)
         {
            if (e.PrevPage == welcomeWizardPage)
            {
               if (!_everChangedTextManually)
               {
                  if (_selection.SelectedCount > 0)
                  {
                     // Suppresses the text-changed handler so this programmatic value is not
                     // mistaken for a manual edit; finally resets it even if naming throws.
                     _ignoreTextChange = true;
                     try
                     {
                        NewFolderNameTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath(
                           ProducerFileHelper.GetUniqueFolderNameInFolder(MainHost.Current.ProjectsFolder.FullName, ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).Name));

                        NewFolderNameTextBox.Focus();
                        // Puts the caret after the proposed name with nothing selected.
                        NewFolderNameTextBox.SelectionStart = NewFolderNameTextBox.Text.Length;
                        NewFolderNameTextBox.SelectionLength = 0;
                     }
                     finally
                     {
                        _ignoreTextChange = false;
                     }
                  }
               }
            }
         }

         PerformUpdateUI();
      }


      private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
      {
      }


      // Existing files
      private void fillFilesListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
      {
          // Runs on the worker thread: clears the list, searches the backup folder and all
          // subfolders for "Backup - *.zip", and adds each hit; cancellation is checked before and
          // between files, but not during the search itself.
          ZlpDirectoryInfo backupFolder;
         lock (_backupArchiveFiles)
         {
            _backupArchiveFiles.Clear();
         }
          backupFolder = MainHost.Current.BackupFolder;
         var files = backupFolder.GetFiles("Backup - *.zip", System.IO.SearchOption.AllDirectories);
         checkThrowWantCancelFillBackgroundWorker();
         foreach (var file in files)
         {
            checkThrowWantCancelFillBackgroundWorker();
            addFileToArchiveList(file);
         }
      }


      /// <summary>
      /// Turns a pending cancel into a CancelOperationException, which the completion handler
      /// treats like a normal cancellation.
      /// </summary>
      private void checkThrowWantCancelFillBackgroundWorker()
      {
         if (fillFilesListBackgroundWorker.IsBusy)
         {
            if (fillFilesListBackgroundWorker.CancellationPending)
            {
               throw new CancelOperationException();
            }
         }
      }


      private void fillFilesListBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
      }

      /// <summary>
      /// A cancelled fill still shows whatever archives were collected before the stop.
      /// </summary>
      private void fillFilesListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error))
         {
            hideGridFillProgress();
            fillFilesGrid();
         }
         else if (e.Error != null)
         {
            _exception = e.Error;
            // Marks the failure as a list-fill failure, so Previous returns to the welcome page.
            _isListFillError = true;
            errorTextMemoEdit.Text = e.Error.Message;
            wizardControl.SelectedTabPage = errorOccurredWizardPage;

            PerformUpdateUI();
         }
         else
         {
            hideGridFillProgress();
            fillFilesGrid();
         }
      }


      /// <summary>
      /// fillFilesGrid runs after every fill and every browsed file, so the check-mark column is
      /// attached only on the first call.
      /// </summary>
      private bool _everAttachedChecks;

      private void fillFilesGrid()
      {
         if (!_everAttachedChecks)
         {
            _everAttachedChecks = true;
            _selection.Attach(filesGridView);
            _selection.CheckMarkColumn.VisibleIndex = 0;
         }
         // The sort handler and the browse handler cast DataSource back to
         // BackupArchiveFileInfo[], so it must stay an array of that type.
         filesGridControl.DataSource = _backupArchiveFiles.ToArray();
      }


      private void addFileToArchiveList(ZlpFileInfo file)
      {
         lock (_backupArchiveFiles)
         {
            _backupArchiveFiles.Add(new BackupArchiveFileInfo(file));
         }
      }


      /// <summary>
      /// Lays the progress panel exactly over the grid and hides the grid until the fill completes.
      /// </summary>
      private void showGridFillProgress()
      {
         gridFillingProgressPanel.Size = filesGridControl.Size;
         gridFillingProgressPanel.Location = filesGridControl.Location;

         gridFillingProgressPanel.Visible = true;
         filesGridControl.Visible = false;

         PerformUpdateUI();
      }


      private void hideGridFillProgress()
      {
         filesGridControl.Visible = true;
         gridFillingProgressPanel.Visible = false;

         PerformUpdateUI();
      }


      private void RestoreBackupWizardForm_Shown(object sender, EventArgs e)
      {
         // Filling starts only after the form is shown, with UI updates around the start so Next
         // stays disabled while IsBusy is true.
         showGridFillProgress();

         PerformUpdateUI();

         fillFilesListBackgroundWorker.RunWorkerAsync();

         PerformUpdateUI();
      }


      /// <summary>
      /// Lets the user pick a zip from anywhere; the file is added, the grid rebound, and any
      /// running list fill stopped before selecting the new row.
      /// </summary>
      private void CmdOpen_Click(object sender, EventArgs e)
      {
         using (var dialog = new OpenFileDialog())
         {
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Filter = Resources.RestoreBackupWizardForm_CmdOpen_Click_Backup_archives + @"|*.zip";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.InitialDirectory = MainHost.Current.BackupFolder.FullName;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
               ZlpFileInfo newFile = new ZlpFileInfo(dialog.FileName);
               addFileToArchiveList(newFile);
               fillFilesGrid();
               checkStopFillBackgroundWorker();
               PerformUpdateUI();

               // Select the file
               {
                  // Rows are matched by case-insensitive full path, and the array index is turned
                  // into a row handle because the grid's sort order can differ from the array's
                  // order; only the first matching row is selected.
                  var rows = (BackupArchiveFileInfo[])filesGridView.DataSource;
                  for (int i = 0; i < rows.Length; ++i)
                  {
                     BackupArchiveFileInfo row = rows[i];
                     if (String.Compare(row.File.FullName, newFile.FullName, StringComparison.OrdinalIgnoreCase) == 0)
                     {
                        int rowHandle = filesGridView.GetRowHandle(i);
                        _selection.SelectRow(rowHandle, true, _selection.View);
                        break;
                     }
                  }
               }

               PerformUpdateUI();
            }
         }
      }


      /// <summary>
      /// Size and modified-date columns sort by the underlying values rather than their displayed
      /// text; list source indexes point into the bound array, and other columns keep the grid's
      /// default sort.
      /// </summary>
      private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
      {
         if (e.Column == sizeGridColumn)
         {
            var row1 = (((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex1]);
            var row2 = (((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex2]);

            e.Handled = true;
            e.Result = Comparer.Default.Compare(row1.FileSize, row2.FileSize);
         }
         else if (e.Column == modifiedAtGridColumn)
         {
            var row1 = (((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex1]);
            var row2 = (((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex2]);

            e.Handled = true;
            e.Result = Comparer.Default.Compare(row1.FileChangeDate, row2.FileChangeDate);
         }
      }


      /// <summary>
      /// Set while code writes the folder name, so the change handler can tell it from typing.
      /// </summary>
      private bool _ignoreTextChange;
      /// <summary>
      /// Once true, entering the destination page no longer overwrites the name with a proposal.
      /// </summary>
      private bool _everChangedTextManually;

      private void NewFolderNameTextBox_EditValueChanged(object sender, EventArgs e)
      {
         if (!_ignoreTextChange)
         {
            _everChangedTextManually = true;

            PerformUpdateUI();
         }
      }


      /// <summary>
      /// Opens the single selected archive through the host's shell execute; the link is shown only
      /// when exactly one row is ticked.
      /// </summary>
      private void openItemHyperLink_OpenLink(object sender, OpenLinkEventArgs e)
      {
         e.Handled = true;
         var rowInfo = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0));
         var fileInfo = rowInfo.File;

         MainHost.Current.ShellExecute(fileInfo.FullName);
      }
   }
}
