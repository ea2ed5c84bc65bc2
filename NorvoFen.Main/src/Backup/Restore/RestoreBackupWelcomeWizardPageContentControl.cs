/*
 * Lists backup archives in a checkable grid as the first page of a restore wizard and hands the
 * chosen archive to the owning wizard form. Start shows a loading panel in place of the grid and
 * runs a background worker that fills a shared list; the completion handler then binds a copy of
 * that list to the grid on the UI thread. The list is also appended to from the UI thread when the
 * user picks a zip by hand, so every access to it takes a lock on it. Initialize must run before a
 * failing fill completes, because the error path reports through the stored owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Tools;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.ServerBackend;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
using NorvoFen.RuntimeGui.ExtendedGrid;

namespace NorvoFen.Main.Backup.Restore
{
    public partial class RestoreBackupWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Shared between the worker thread, which replaces its content, and UI-thread handlers
        /// that append to it or copy it; lock on it for every access.
        /// </summary>
        readonly List<BackupArchiveFileInfo> _backupArchiveFiles = new List<BackupArchiveFileInfo>();
        /// <summary>
        /// Check-mark selection over filesGridView, attached only on the first grid fill.
        /// </summary>
        readonly GridCheckMarksSelection _selection = new GridCheckMarksSelection();
        /// <summary>
        /// Keeps the selection, and its check column, from being attached again when the grid is
        /// refilled.
        /// </summary>
        bool _everAttachedChecks;
        RestoreBackupSkinnedWizardForm _owner;

        public RestoreBackupWelcomeWizardPageContentControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode==false)
            {
                filesGridView.Init();
            }
        }

        public bool IsListFillError { get; set; }

        public BackupArchiveFileInfo SelectedItem
        {
            get
            {
                // Returns the first checked row, or null when nothing is checked.
                var result = _selection.SelectedCount > 0
                    ? (BackupArchiveFileInfo)_selection.GetSelectedRow(0)
                    : null;
                return result;
            }
        }

        public void Initialize(RestoreBackupSkinnedWizardForm owner)
        {
            _owner = owner;
        }

        public bool CanNext()
        {
            // While the worker is still filling, moving on is refused and the open link is hidden;
            // otherwise exactly one checked row is required, so zero or two checked archives both
            // block.
            if (fillFilesListBackgroundWorker.IsBusy)
            {
                openItemHyperLink.Visible = false;

                return false;
            }

            return _selection.SelectedCount==1;
        }

        void selection_SelectionChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        void RestoreBackupWelcomeWizardPageContentControl_Load(object sender,
            EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode==false)
            {
                // Hooked only outside the designer, so at run time each check change triggers
                // PerformUpdateUI.
                _selection.SelectionChanged +=
                    selection_SelectionChanged;
            }
        }

        public bool IsBusy()
        {
            return fillFilesListBackgroundWorker.IsBusy;
        }

        /// <summary>
        /// BackgroundWorker clears IsBusy only once its completion has been posted back to this
        /// thread, so the loop pumps messages with DoEvents every 200 ms; without that the wait
        /// would never end. RunWorkerCompleted therefore runs inside this loop and binds whatever
        /// the list holds at that moment.
        /// </summary>
        public void CheckStopFillBackgroundWorker()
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

        void openItemHyperLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;

            // Expects at least one checked row; the first selected row is cast straight to the
            // archive info without a count check.
            var file = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).File;

            MainHost.Instance.ShellExecute(file.FullName);
        }

        internal void FillInfos(RestoreBackupSkinnedWizardForm.RestoreWorkerInformation ei)
        {
            // Like the open link, this reads the first checked row without a count check and
            // relies on a row being checked, which CanNext reports.
            ei.ArchiveToRestore = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).File;
        }

        void fillFilesListBackgroundWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            // Runs on a pool thread, so the host culture is applied to it first.
            MainHost.Instance.ApplyCulture();

            // The controller is handed the worker's cancelable; a cancel that surfaces as an
            // OperationCanceledException is treated as a cancel by the completion handler.
            var c = new ProjectRestoreLocationsController(
                MainHost.Instance,
                fillFilesListBackgroundWorker.GetCancelable());

            var archives = c.GetAllFileInfos();
            // The search runs outside the lock, so the lock is held only while the list content is
            // replaced.
            lock (_backupArchiveFiles)
            {
                _backupArchiveFiles.Clear();
                _backupArchiveFiles.AddRange(archives);
            }
        }

        void fillFilesListBackgroundWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
        }

        void fillFilesListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancel, whether flagged by the worker or thrown as an OperationCanceledException,
            // is handled like success: the grid is shown with whatever the list holds, which after
            // a cancel before the swap is the previous content.
            if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
            {
                hideGridFillProgress();

                fillFilesGrid();
            }
            else if (e.Error != null)
            {
                // On a real error the loading panel stays visible and the grid hidden, the flag is
                // set and the owner is notified; _owner is null until Initialize has run.
                IsListFillError = true;
                _owner.NotifyFillError(e.Error);

                PerformUpdateUI(null);
            }
            else
            {
                hideGridFillProgress();

                fillFilesGrid();
            }
        }

        void fillFilesGrid()
        {
            // Binds an array copy of the list, so later additions need another call to show; the
            // check-mark column is attached once and placed first.
            if (_everAttachedChecks == false)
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

        void addFileToArchiveList(ZlpFileInfo file)
        {
            lock (_backupArchiveFiles)
            {
                _backupArchiveFiles.Add(new BackupArchiveFileInfo(file));
            }
        }

        void showGridFillProgress()
        {
            // The loading panel takes the grid's size and place and stands in for it until
            // hideGridFillProgress swaps them back.
            gridFillingProgressPanel.Size = filesGridControl.Size;
            gridFillingProgressPanel.Location = filesGridControl.Location;

            gridFillingProgressPanel.Visible = true;
            filesGridControl.Visible = false;

            PerformUpdateUI(null);
        }

        void hideGridFillProgress()
        {
            filesGridControl.Visible = true;
            gridFillingProgressPanel.Visible = false;

            PerformUpdateUI(null);
        }

        public void Start()
        {
            showGridFillProgress();
            PerformUpdateUI(null);

            // Calling Start while the worker is still busy makes RunWorkerAsync throw an
            // InvalidOperationException.
            fillFilesListBackgroundWorker.RunWorkerAsync();
            PerformUpdateUI(null);
        }

        void CmdOpen_Click(object sender, EventArgs e)
        {
            var opfi=new OpenFileDialog
                         {
                             CheckFileExists = true,
                             CheckPathExists = true,
                             Filter =
                                 Resources
                                     .RestoreBackupWizardForm_CmdOpen_Click_Backup_archives +
                                 "|*.zip",
                             FilterIndex = 1,
                             RestoreDirectory = true,
                             InitialDirectory =
                                 MainHost.Instance.FolderStorageManager
                                     .BackupFolder.FullName,
                         };

            try
            {
                if (opfi.ShowDialog(this) == DialogResult.OK)
                {
                    var backupArchiveFile = new ZlpFileInfo(opfi.FileName);

                    // The worker is stopped before the manual file is added and shown, so a search
                    // still running in the background cannot outlive this click and clear or
                    // repaint over the new pick later.
                    CheckStopFillBackgroundWorker();

                    addFileToArchiveList(backupArchiveFile);
                    fillFilesGrid();

                    PerformUpdateUI(null);

                    // The data source is the array bound by fillFilesGrid just above, so i is a
                    // list-source index; GetRowHandle maps it to the view row, which differs once
                    // the grid is sorted.
                    var backupArchiveFiles =
                        (BackupArchiveFileInfo[])filesGridView.DataSource;
                    for (int i = 0; i < backupArchiveFiles.Length; i++)
                    {
                        var bafi = backupArchiveFiles[i];
                        // Paths are matched case-insensitively; if the file was already listed it
                        // now appears twice and the first match in list order is checked.
                        if (string.Compare(bafi.File
                                .FullName, backupArchiveFile
                                .FullName, StringComparison
                                .OrdinalIgnoreCase) == 0)
                        {
                            var rowHandle =
                                filesGridView.GetRowHandle(i);
                            _selection
                                .SelectRow(
                                    rowHandle,
                                    true,
                                    _selection.View);
                            break;
                        }
                    }

                    PerformUpdateUI(null);
                }
            }
            finally
            {
                if (opfi!=null)
                    opfi.Dispose();
            }
        }

        /// <summary>
        /// The visible size and date columns are bound to PrintableFileSize and
        /// FormattedFileChangeDate; for them the comparison uses the raw FileSize and
        /// FileChangeDate of the two rows, looked up by list-source index in the bound array.
        /// Because the view sorts the date column descending by default, the newest archive comes
        /// first.
        /// </summary>
        void filesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column==sizeGridColumn)
            {
                var itemi =
                    ((BackupArchiveFileInfo[])filesGridView
                         .DataSource)[e.ListSourceRowIndex1];
                var itemk =
                    ((BackupArchiveFileInfo[])filesGridView
                         .DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                // Comparer.Default compares through the values' IComparable; other columns are
                // left unhandled and keep the grid's own sort.
                e.Result = Comparer.Default.Compare(
                    itemi.FileSize,
                    itemk.FileSize);
            }
            else if (e.Column==modifiedAtGridColumn)
            {
                var itemi =
                    ((BackupArchiveFileInfo[])filesGridView
                         .DataSource)[e.ListSourceRowIndex1];
                var itemk =
                    ((BackupArchiveFileInfo[])filesGridView
                         .DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(
                    itemi.FileChangeDate,
                    itemk.FileChangeDate);
            }
        }

        void buttonServerBackup_Click(object sender, EventArgs e)
        {
            // Opens the server backend dashboard in backup mode without touching the local list or
            // selection.
            ServerBackendDashboardShower.ShowDashboard(
                ServerBackendDashboardShower.Mode.Backup);
        }
    }
}
