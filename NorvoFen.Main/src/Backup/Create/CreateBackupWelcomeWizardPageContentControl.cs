/*
 * Sets up the backup options for a new backup and reports the size of the media folder.
 * FillItemToControls sets five option checkboxes from values stored for the current user, with the
 * project's backup settings as the fallback. FillControlsToItem writes those values back, and
 * FillInfos copies them into the backup worker information. Start runs a background size
 * calculation of the media folder, which appends a size in megabytes to the media checkbox caption
 * when it finishes. DisposeWaitHandle cancels that calculation if it is still running and then
 * releases its wait handle.
 */
using System;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using System.ComponentModel;
using System.Threading;

namespace NorvoFen.Main.Backup.Create
{
    public partial class CreateBackupWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Signalled at the end of DoWork once the folder size calculation has returned, and
        /// disposed in DisposeWaitHandle.
        /// </summary>
        private readonly ManualResetEventSlim _waitHandle = new ManualResetEventSlim(false);
        /// <summary>
        /// Written on the worker thread in DoWork and read in RunWorkerCompleted, which
        /// BackgroundWorker raises only after DoWork has ended.
        /// </summary>
        private long _assetsSizeBytes;
        public CreateBackupWelcomeWizardPageContentControl()
        {
            InitializeComponent();
        }

        public event System.EventHandler NeedDefaults;

        /// <summary>
        /// Each stored value is found under a key named after its checkbox. The project's scheduled
        /// backup setting is passed as the value to use when nothing has been stored yet.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            var project = AppHost.MainHost.Instance.Project;

            var currentUser = project.SettingsGeneral.CurrentUser; 

            var backupBNonSettings = new RuntimeBusinessLogic.BackupAndRestore.Backup.ProjectBackupSettings(project, NorvoFen.Main.AppHost.MainHost.Instance);

            BackupIncludeMediaControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(currentUser,
                "BackupIncludeMediaControl.Checked", backupBNonSettings.ScheduledBackupIncludeMedia));

            BackupDownloadOnlineDataControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(currentUser,
                "BackupDownloadOnlineDataControl.Checked", backupBNonSettings.ScheduledBackupDownloadOnlineData));

            BackupIncludeTemplatesControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(currentUser,
                "BackupIncludeTemplatesControl.Checked", backupBNonSettings.ScheduledBackupIncludeTemplates));

            BackupIncludeOutputFolderControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(currentUser,
                "BackupIncludeOutputFolderControl.Checked", backupBNonSettings.ScheduledBackupIncludeOutputFolder));

            backupCurrentLayoutCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(currentUser,
                "backupCurrentLayoutCheckBox.Checked", backupBNonSettings.BackupCurrentLayoutFolder));

            // The snapshot hint is shown only when the project actually has snapshots.
            snapshotsInfoLabel.Visible = new RuntimeBusinessLogic.Snapshots.Manage.SnapshotManagementController(project).HasSnapshots();
        }

        /// <summary>
        /// The keys must match the ones read in FillItemToControls exactly, or the saved choices
        /// are not restored the next time.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var currentUser = AppHost.MainHost.Instance.Project.SettingsGeneral.CurrentUser;

            PersistanceHelper.SaveValue(currentUser,
                "BackupIncludeMediaControl.Checked", BackupIncludeMediaControl.Checked);

            PersistanceHelper.SaveValue(currentUser,
                "BackupDownloadOnlineDataControl.Checked", BackupDownloadOnlineDataControl.Checked);

            PersistanceHelper.SaveValue(currentUser,
                "BackupIncludeTemplatesControl.Checked", BackupIncludeTemplatesControl.Checked);

            PersistanceHelper.SaveValue(currentUser,
                "BackupIncludeOutputFolderControl.Checked", BackupIncludeOutputFolderControl.Checked);

            PersistanceHelper.SaveValue(currentUser,
                "backupCurrentLayoutCheckBox.Checked", backupCurrentLayoutCheckBox.Checked);


            // Flushed once, after all five values have been saved, rather than once for each
            // value.
            currentUser.Flush();
        }

        /// <summary>
        /// Sets every option on except the output folder. This is the only combination for which
        /// the visibility expression in CheckShowHideDefaultsButton is false.
        /// </summary>
        private void cmdDefaults_Click(object sender, System.EventArgs e)
        {
            BackupIncludeMediaControl.Checked = true;
            BackupIncludeTemplatesControl.Checked = true;
            BackupIncludeOutputFolderControl.Checked = false;
            backupCurrentLayoutCheckBox.Checked = true;
            BackupDownloadOnlineDataControl.Checked = true;
 
            // Raised after the boxes have been reset, so handlers already see the default values.
            NeedDefaults?.Invoke(this, new EventArgs());
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Runs off the UI thread, so the culture is applied first. The calculation is given a
        /// cancelable built from this worker, so CancelAsync can stop it.
        /// </summary>
        private void calculateSizesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            NorvoFen.Main.AppHost.MainHost.Instance.ApplyCulture();
            _assetsSizeBytes = RuntimeBase.Files.FolderSizeCalculator.CalculateSizeOfFolder(AppHost.MainHost.Instance.Project.SettingsGeneral.MediaFolder.FullName,
                calculateSizesBackgroundWorker.GetCancelable());
            // Reporting CancellationPending as Cancel makes RunWorkerCompleted skip the caption
            // update after a cancelled run.
            e.Cancel = calculateSizesBackgroundWorker.CancellationPending;
            _waitHandle.Set();
        }
        /// <summary>
        /// Only requests cancellation and does not wait for the worker to stop before the wait
        /// handle is disposed.
        /// </summary>
        public void DisposeWaitHandle()
        {
            if (calculateSizesBackgroundWorker.IsBusy)
            {
                calculateSizesBackgroundWorker.CancelAsync();
            }
            _waitHandle.Dispose();
        }

        private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null && _assetsSizeBytes > 0)
            {
                // The cast truncates toward zero. For example, 5,242,880 bytes gives 5 MB, while
                // 300,000 bytes gives 0.28, which truncates to 0 and is raised to 1. Any folder
                // with a nonzero size therefore shows at least 1 MB.
                var cnt = (int)(_assetsSizeBytes / 1024.0 / 1024.0);
                if (!(cnt > 0))
                    cnt = 1;
                BackupIncludeMediaControl.Text += $@" ({cnt} MB)";

            }
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy, so call this
        /// only when no calculation is running.
        /// </summary>
        public void Start()
        {
            calculateSizesBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Copies the current checkbox states directly, without saving them for the user;
        /// FillControlsToItem does the saving.
        /// </summary>
        internal void FillInfos(CreateBackupSkinnedWizardForm.BackupWorkerInformation ei)
        {
            ei.DownloadOnlineData = BackupDownloadOnlineDataControl.Checked;
            ei.IncludeMedia = BackupIncludeMediaControl.Checked;
            ei.IncludeTemplates = BackupIncludeTemplatesControl.Checked;
            ei.IncludeOutputFolder = BackupIncludeOutputFolderControl.Checked;
            ei.IncludeCurrentLayout = backupCurrentLayoutCheckBox.Checked;

        }

        /// <summary>
        /// Like the other CheckedChanged handlers below, this one only requests a UI refresh.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void BackupIncludeMediaControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void BackupDownloadOnlineDataControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }


        private void BackupIncludeOutputFolderControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
        
        private void backupCurrentLayoutCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void BackupIncludeTemplatesControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
        /// <summary>
        /// A null ButtonVisible means no handler made a choice, so the button stays hidden.
        /// </summary>
        public sealed class WantDefaultsButtonVisibleEventArgs : EventArgs
        {
            public bool? ButtonVisible { get; set; }
        }

        public event EventHandler<WantDefaultsButtonVisibleEventArgs> NeedWantDefaultsButtonVisible;

        /// <summary>
        /// The button is shown as soon as any option differs from the defaults. For example,
        /// checking the output folder makes it visible. Only when every option matches the defaults
        /// are listeners asked, and a non-null answer from them decides visibility.
        /// </summary>
        public void CheckShowHideDefaultsButton()
        {
            CmdDefaults.Visible = !BackupDownloadOnlineDataControl.Checked
                                  || !BackupIncludeMediaControl.Checked
                                  || !BackupIncludeTemplatesControl.Checked
                                  || BackupIncludeOutputFolderControl.Checked
                                  || !backupCurrentLayoutCheckBox.Checked;
            if (!CmdDefaults.Visible)
            {
                var args = new WantDefaultsButtonVisibleEventArgs();
                NeedWantDefaultsButtonVisible?.Invoke(this, args);
                if ( args.ButtonVisible.HasValue )
                    CmdDefaults.Visible = args.ButtonVisible.Value;
            }
        }
    }
}
