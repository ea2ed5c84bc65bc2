/*
 * Lets the user configure scheduled project backups: whether they run, what they include, a local
 * destination folder, up to seven cloud locations, FTP publishing, frequency and deletion of old
 * backups. On load it copies ProjectBackupSettings into the controls, shows one check box per
 * available cloud location and hides the rest. On OK it writes the controls back and stores the
 * project's general settings. Nearly every control change calls PerformUpdateUI, whose DoUpdateUI
 * enables OK through checkForm and shows the defaults button only while the values differ from
 * those cmdDefaults_Click applies. A background worker, started on the first tab change, appends
 * the media folder's size to the include-media label.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Backup
{
    public partial class BackupConfigurationForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        
        /// <summary>
        /// Pairs a cloud check box with its own Visible flag, which load sets when a cloud location
        /// is assigned to that box; checkForm and storeFormValues filter on this flag rather than
        /// on the control.
        /// </summary>
        private sealed class CloudCheckBoxInfo
        {
            public NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit CheckBox
            {
                get;
                set;
            }
            public Boolean Visible
            {
                get;
                set;
            }
        }

        #region Private instance variables

        /// <summary>
        /// Written by the background worker and read in its completion handler.
        /// </summary>
        long _assetsSizeBytes;
        /// <summary>
        /// Set when the size worker is first started, so later tab changes do not start it again.
        /// </summary>
        Boolean _everRunBw;
        /// <summary>
        /// Set in load when the publishing server uses the ZwpVanillaWebDav protocol. When set, the
        /// FTP check box is hidden, PublishToFtp is stored as false, and the FTP part of
        /// hasDefaults counts as met.
        /// </summary>
        Boolean _forbidFtpPublish;

        readonly CloudCheckBoxInfo[] _cloudCheckBoxes;

        /// <summary>
        /// The destination path is shortened to this length for display only; the full path is kept
        /// in the control's Tag.
        /// </summary>
        private const int ShortenedLength = 45;
        private const bool ShortenedAlt = true;

        #endregion Private instance variables

        #region Constructor

        public BackupConfigurationForm()
        {
            InitializeComponent();


            #region Make design mode work

            if (!this.DesignMode)
            {
                // The array order is the order in which load assigns cloud locations, so location
                // i goes to the box at index i.
                _cloudCheckBoxes = new CloudCheckBoxInfo[]
                    {
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud1CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud2CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud3CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud4CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud5CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud6CheckEdit},
                        new CloudCheckBoxInfo {CheckBox = this.storeCloud7CheckEdit}
                    };

                _cloudCheckBoxes.ForEach(cb =>
                                             {
                                                 // Any change to a cloud box re-evaluates the OK
                                                 // button and the defaults button.
                                                 cb.CheckBox.CheckedChanged += (sender, args) => PerformUpdateUI();
                                             });
            }

            #endregion Make design mode work
        }

        #endregion

        #region Update UI

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (this.DesignMode || AppHost.MainHost.Instance.IsExiting)
            {
                // Keine Aktionen beim Designen
                return;
            }

            // The UI-update controller decides whether this request is processed; when it is not,
            // no control is touched.
            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            BackupDestinationFolderPathControl.Enabled = storeNormalLocationCheckEdit.Checked;
            // OK is enabled from checkForm, and cmdOK_Click checks it again before storing.
            buttonOK.Enabled = this.checkForm();
            // The defaults button is hidden once everything matches the defaults; while it is
            // visible, the OK picture from an earlier defaults click is hidden as well.
            CmdDefaults.Visible = !this.hasDefaults();
            if (CmdDefaults.Visible)
            {
                okPictureBox.Visible = false;
            }
        }

        #endregion Update UI

        #region Check and store values

        private Boolean checkForm()
        {
            // The form is invalid in two cases: the normal location is chosen but the path in the
            // Tag is not an existing directory, or the normal location is off and no visible cloud
            // box is checked. For example, with the normal location off and only a visible
            // storeCloud2 checked, both terms are false, so checkForm returns true.
            var formOk = (storeNormalLocationCheckEdit.Checked &&
                         !ZlpIOHelper.DirectoryExists(BackupDestinationFolderPathControl.Tag as String)) ||
                        (!storeNormalLocationCheckEdit.Checked &&
                         _cloudCheckBoxes.Where(cb => cb.Visible).All(c => !c.CheckBox.Checked));

            var returnValue = !formOk;

            return returnValue;
        }

        private void storeFormValues()
        {
            var webProject = AppHost.MainHost.Instance.WebProject;
            var projectSettings = new ProjectBackupSettings(webProject, AppHost.MainHost.Instance);

            projectSettings.WantScheduledBackup = BackupWantBackupControl.Checked;
            projectSettings.WantRegularDestination = storeNormalLocationCheckEdit.Checked;
            projectSettings.ScheduledBackupIncludeMedia = BackupIncludeMediaControl.Checked;
            projectSettings.ScheduledBackupDownloadOnlineData = BackupDownloadOnlineDataControl.Checked;
            projectSettings.ScheduledBackupIncludeTemplates = BackupIncludeTemplatesControl.Checked;
            projectSettings.ScheduledBackupIncludeOutputFolder = BackupIncludeOutputFolderControl.Checked;
            projectSettings.BackupCurrentLayoutFolder = backupCurrentLayoutCheckBox.Checked;
            // FTP publishing is stored as off whenever it is forbidden, even if the hidden box is
            // still checked.
            projectSettings.PublishToFtp = publishToFtpCheckBox.Checked && !_forbidFtpPublish;
            // The destination is taken from the Tag, which holds the full path, not from the
            // shortened Text.
            projectSettings.DestinationFolderPath = new ZlpDirectoryInfo((BackupDestinationFolderPathControl.Tag as String));
            projectSettings.ScheduledBackupFrequencyDays = (Int32)BackupFrequencyDaysControl.Value;
            projectSettings.ScheduledBackupDeleteOldBackups = BackupDeleteOldBackupsControl.Checked;

            // Only visible, checked boxes count. Load set each of their Tags to a location's
            // unique name, so the cast to String holds for them.
            var cloudCheckBoxesChecked =
                _cloudCheckBoxes.Where(c => c.Visible && c.CheckBox.Checked).Select(c => c.CheckBox.Tag).Cast<String>();

            projectSettings.CloudLocationUniqueNames = cloudCheckBoxesChecked.ToArray();

            // The method ends by storing the project's general settings.
            webProject.SettingsGeneral.Store();
        }

        #endregion Check and store values

        private void createBackupForm_Load(Object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            try
            {
                this.CenterToParent();
                backupConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

                var webProject = AppHost.MainHost.Instance.WebProject;
                var projectSettings = new ProjectBackupSettings(webProject, AppHost.MainHost.Instance);

                // Daten einlesen und Fenster entsprechend einrichten
                BackupWantBackupControl.Checked = projectSettings.WantScheduledBackup;
                storeNormalLocationCheckEdit.Checked = projectSettings.WantRegularDestination;
                BackupIncludeMediaControl.Checked = projectSettings.ScheduledBackupIncludeMedia;
                BackupDownloadOnlineDataControl.Checked = projectSettings.ScheduledBackupDownloadOnlineData;
                BackupIncludeTemplatesControl.Checked = projectSettings.ScheduledBackupIncludeTemplates;
                BackupIncludeOutputFolderControl.Checked = projectSettings.ScheduledBackupIncludeOutputFolder;
                backupCurrentLayoutCheckBox.Checked = projectSettings.BackupCurrentLayoutFolder;


                // Text ergänzen.
                var folderPath = projectSettings.DestinationFolderPath == null
                           ? AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName
                           : projectSettings.DestinationFolderPath.FullName;

                // When the project has no destination set, the application's backup folder is
                // used. The text shows a shortened form, while the Tag and tooltip keep the full
                // path.
                BackupDestinationFolderPathControl.Text = folderPath.GetShortenedPath(ShortenedLength, ShortenedAlt);
                BackupDestinationFolderPathControl.Tag = folderPath;
                BackupDestinationFolderPathControl.ToolTip = folderPath;
                
                BackupFrequencyDaysControl.Value = projectSettings.ScheduledBackupFrequencyDays;
                BackupDeleteOldBackupsControl.Checked = projectSettings.ScheduledBackupDeleteOldBackups;
                publishToFtpCheckBox.Checked = projectSettings.PublishToFtp;

                // Für den Webserver des Benutzers beim lokalen FTP-Speicherort den FTP-Export verhindern ... ab 32705
                if (webProject.SettingsPublishing.PublishingServer?.WebPublishingProtocol == RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingProtocolType.ZwpVanillaWebDav)
                {
                    _forbidFtpPublish = true;
                    // This runs after the stored FTP value was loaded above, so forbidding FTP
                    // overrides it.
                    publishToFtpCheckBox.Checked = false;
                    publishToFtpCheckBox.Visible = false;
                }

                // Soviel Häkchen wie vorhanden, jeder mit einer Cloud ... aktiv schalten 
                var locations = CloudLocationController.GetLocations(true);
                // Box i receives location i: it becomes visible, is labelled with the location
                // name, takes the location's unique name as its Tag, and is checked if the stored
                // names contain that name, compared without regard to case.
                for (var i = 0; i < locations.Length; i++)
                {
                    var cb = _cloudCheckBoxes[i];
                    var location = locations[i];

                    cb.Visible = true;
                    cb.CheckBox.Visible = true;
                    cb.CheckBox.Text = "Speichern in " + location.Name;
                    cb.CheckBox.Tag = location.UniqueName;
                    cb.CheckBox.Checked = projectSettings.CloudLocationUniqueNames != null && projectSettings.CloudLocationUniqueNames.Any(l => l.EqualsNoCase(location.UniqueName));
                }

                // Andere deaktivieren
                for (var i = locations.Length; i < _cloudCheckBoxes.Length; i++)
                {
                    // Boxes beyond the number of locations are unchecked and hidden, so they are
                    // never stored as chosen cloud locations.
                    _cloudCheckBoxes[i].CheckBox.Checked = false;
                    _cloudCheckBoxes[i].CheckBox.Visible = false;
                    _cloudCheckBoxes[i].Visible = false;
                }

                // Die FTP-Checkbox an die Stelle der ersten unsichtbaren Cloud-Checkbox verschieben
                var firstInvisibleOne = _cloudCheckBoxes.FirstOrDefault(c => !c.Visible);
                if (firstInvisibleOne != null)
                {
                    if (_cloudCheckBoxes.Any(c => c.Visible))
                    {
                        // The FTP box moves up into the space of the first hidden cloud box,
                        // keeping its original gap below the cloud rows less one row spacing. For
                        // example, with storeCloud6 at 100, storeCloud7 at 125 and FTP at 160, the
                        // offset is 35 - 25 = 10; if storeCloud4 at 75 is the first hidden box,
                        // FTP moves to 85.
                        var originaldistance = publishToFtpCheckBox.Top - storeCloud7CheckEdit.Top;
                        var onedistance = storeCloud7CheckEdit.Top - storeCloud6CheckEdit.Top;
                        var newOffset = originaldistance - onedistance;
                        publishToFtpCheckBox.Top = firstInvisibleOne.CheckBox.Top + newOffset;
                    }
                    else
                    {
                        // With no cloud box visible, the FTP box takes the exact place of the
                        // first cloud box.
                        publishToFtpCheckBox.Top = firstInvisibleOne.CheckBox.Top;
                    }

                }

                // Wenn es die Erste Ausführung ist, Default-Einstellen subsitutieren 

                if (ConvertHelper.ToBoolean(webProject.SettingsDynamic["FirstCall"], true))
                {
                    // On the project's first call (FirstCall is read with true as its default),
                    // the defaults are applied by clicking the button. The flag is then cleared in
                    // the project's dynamic settings.
                    CmdDefaults.PerformClick();

                    // Zuweisung
                    webProject.SettingsDynamic["FirstCall"] = false;
                }

                // The UI is refreshed once all values are loaded and the controls are laid out.
                PerformUpdateUI();
            }
            catch (Exception)
            {
                // If loading fails for any reason, the form is closed with Cancel and the
                // exception is rethrown to the caller.
                this.DialogResult = DialogResult.Cancel;
                Close();
                throw;  
            }
        }

        private void createBackupForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // CancelAsync only requests a stop; the worker hands its cancelable to the size
            // calculation so that the calculation can end early.
            if (calculateSizesBackgroundWorker.IsBusy)
            {
                calculateSizesBackgroundWorker.CancelAsync();
            }
        }

        private void backupWantBackupControl_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private Boolean hasDefaults()
        {
            Boolean returnValue;

            // Each control is compared with what cmdDefaults_Click sets: a 7-day frequency, the
            // application's backup folder, the output folder excluded, and the other boxes
            // checked. All seven cloud boxes, hidden ones included, and the FTP box are compared
            // with defaults persisted per cloud Tag; the FTP box matches automatically when FTP is
            // forbidden.
            returnValue = BackupWantBackupControl.Checked &&
                          storeNormalLocationCheckEdit.Checked &&
                          _cloudCheckBoxes.All(cb => cb.CheckBox.Checked == ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue($"DefaultBackupToCloudStorage-{cb.CheckBox.Tag}"))) &&
                          BackupDownloadOnlineDataControl.Checked &&
                          BackupIncludeMediaControl.Checked &&
                          BackupIncludeTemplatesControl.Checked &&
                         !BackupIncludeOutputFolderControl.Checked &&
                          backupCurrentLayoutCheckBox.Checked &&
                          (BackupDestinationFolderPathControl.Tag as String == AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName) &&
                         (BackupFrequencyDaysControl.Value == 7) &&
                          BackupDeleteOldBackupsControl.Checked &&
                         (_forbidFtpPublish || publishToFtpCheckBox.Checked == ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("DefaultBackupToOwnFtpStorage"), true)) ;

            return returnValue;
        }

        private void cmdDefaults_Click(Object sender, EventArgs e)
        {
            BackupWantBackupControl.Checked = true;
            storeNormalLocationCheckEdit.Checked = true;
            foreach (var cb in _cloudCheckBoxes)
            {
                // Each cloud box is set from the persisted default stored under its Tag.
                cb.CheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue($"DefaultBackupToCloudStorage-{cb.CheckBox.Tag}"));
            }
            
            BackupDownloadOnlineDataControl.Checked = true;
            BackupIncludeMediaControl.Checked = true;
            BackupIncludeTemplatesControl.Checked = true;
            BackupIncludeOutputFolderControl.Checked = false;
            backupCurrentLayoutCheckBox.Checked = true;
            
            var folderPath = AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName;
            BackupDestinationFolderPathControl.Text = folderPath.GetShortenedPath(ShortenedLength, ShortenedAlt);
            BackupDestinationFolderPathControl.Tag = folderPath;
            BackupDestinationFolderPathControl.ToolTip = folderPath;

            BackupFrequencyDaysControl.Value = 7;
            BackupDeleteOldBackupsControl.Checked = true;
            // FTP is switched on by default only when it is not forbidden and the persisted
            // default, read with true as its fallback, allows it.
            publishToFtpCheckBox.Checked = !_forbidFtpPublish && ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("DefaultBackupToOwnFtpStorage"), true);
            
            PerformUpdateUI();


            // Die OK-Grafik starten 

            hideOKTimer.Start();
            // The OK picture appears where the defaults button is, and the button stays disabled
            // until hideOKTimer ticks.
            okPictureBox.Left = CmdDefaults.Left;
            CmdDefaults.Enabled = false;
            okPictureBox.Visible = true;
        }

        private void cmdOK_Click(Object sender, EventArgs e)
        {
            if (checkForm())
            {
                storeFormValues();
                DialogResult = DialogResult.OK;
            }
            else
            {
                // A DialogResult of None keeps the dialog open while the values are invalid.
                DialogResult = DialogResult.None;
            }
        }

        private void backupDestinationFolderPathControl_TextChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void backupFrequencyDaysControl_TextChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void publishToFtpCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void calculateSizesBackgroundWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            AppHost.MainHost.Instance.ApplyCulture();
            // The culture is applied on the worker thread before the media folder is measured with
            // the worker's cancelable.
            _assetsSizeBytes = FolderSizeCalculator.CalculateSizeOfFolder(AppHost.MainHost.Instance.WebProject.SettingsGeneral.MediaFolder.FullName, calculateSizesBackgroundWorker.GetCancelable());
        }

        private void calculateSizesBackgroundWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null && _assetsSizeBytes > 0)
            {
                // Bytes are converted to whole megabytes, rounded down, with a minimum of 1. For
                // example, 600,000 bytes give 0 and are shown as 1 MB, while 5,500,000 bytes give
                // 5 MB. A cancelled run, an error or a size of 0 adds nothing.
                var assetSizeInMb = (Int32)(_assetsSizeBytes / 1024 / 1024);
                if (assetSizeInMb <= 0)
                {
                    assetSizeInMb = 1;
                }

                BackupIncludeMediaControl.Text += $" ({assetSizeInMb} MB)";
            }
        }

        private void tabControl_SelectedPageChanging(Object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (!_everRunBw)
            {
                // The media size is calculated only once per form, and only after the user first
                // changes tab.
                _everRunBw = true;
                calculateSizesBackgroundWorker.RunWorkerAsync();
            }
        }

        private void BackupIncludeMediaControl_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void BackupIncludeTemplatesControl_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void backupCurrentLayoutCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void BackupIncludeOutputFolderControl_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void BackupDownloadOnlineDataControl_CheckedChanged(Object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void hideOKTimer_Tick(object sender, EventArgs e)
        {
            
            // The timer fires once: it stops itself, restores the defaults button and hides the OK
            // picture.
            hideOKTimer.Stop();
            CmdDefaults.Enabled = true;
            okPictureBox.Visible = false;
            PerformUpdateUI();
        }

        private void BackupDestinationFolderPathControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Ordnerwahl im Backup-Ordner ab 19.3.2016 (.21323)egal welcher Button es war
            
            var folderSelector = new FolderSelector(this, (BackupDestinationFolderPathControl.Tag as string));
            // The selector starts from the full path in the Tag, and cancelling it leaves the
            // destination unchanged.
            if (folderSelector.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var folderPath = folderSelector.FolderPath.FullName;
            // A chosen folder is shortened with false as the second argument, while load and the
            // defaults pass ShortenedAlt.
            BackupDestinationFolderPathControl.Text = folderPath.GetShortenedPath(ShortenedLength, false);
            BackupDestinationFolderPathControl.Tag = folderPath;
            BackupDestinationFolderPathControl.ToolTip = folderPath;

            PerformUpdateUI();
        }

        private void myHyperLinkEdit2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The link runs the online command and marks the event as handled.
            AppHost.MainHost.Instance.ExecuteOnlineCommand("LocalCloudBackupConfiguration");
            e.Handled = true;
        }

        private void storeNormalLocationCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
