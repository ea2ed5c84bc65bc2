/*
 * Shows checkboxes for the extras a scheduled backup should include, and moves them to and from
 * ProjectBackupSettings. FillItemToControls loads the current project's flags into the boxes, and
 * FillInfos copies the boxes into a settings object the caller supplies. SetDefaults and
 * WantShowDefaultsButton define and detect the default set. The first NotifySelectedPageChanging
 * starts a worker that measures the media folder and appends its size to the media caption, and
 * NotifyClosing cancels it if it is still busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;

namespace NorvoFen.Main.Backup.Configure
{
    public class BackupConfigurationElementsContentControl : DevExpressXtraUserControlBase
    {
        private BackupConfigurationForm _owner;
        private long _assetsSizeBytes;
        /// <summary>
        /// Set when the size calculation starts, so it runs at most once and the MB suffix is never
        /// appended twice.
        /// </summary>
        private bool _everRunBw;

        private BackgroundWorker calculateSizesBackgroundWorker;
        private MyCheckEdit backupCurrentLayoutCheckBox;
        private MyCheckEdit BackupIncludeOutputFolderControl;
        private MyCheckEdit BackupIncludeTemplatesControl;
        private MyCheckEdit BackupDownloadOnlineDataControl;
        private MyCheckEdit BackupIncludeMediaControl;
        private MyLabelControl label2;
        private IContainer components = null;

        public BackupConfigurationElementsContentControl()
        {
            this.InitializeComponent();
        }

        public void Initialize(BackupConfigurationForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer, while the application exits, and whenever the controller
            // rejects this information.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
                if (this.UuiController.ShouldProcess(information))
                    base.DoUpdateUI(information);
        }

        private void calculateSizesBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread, so the culture is applied there before measuring.
            MainHost.Instance.ApplyCulture();
            this._assetsSizeBytes = FolderSizeCalculator.CalculateSizeOfFolder(
                MainHost.Instance.Project.SettingsGeneral.MediaFolder.FullName,
                this.calculateSizesBackgroundWorker.GetCancelable());
        }

        private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The caption stays unchanged if the worker was cancelled, threw an error, or measured
            // zero bytes.
            if (!e.Cancelled && e.Error == null && this._assetsSizeBytes > 0)
            {
                // Truncates to whole megabytes, so 5,242,880 bytes gives 5. Anything under 1 MB
                // gives 0 and is raised to 1, so a non-empty folder never shows 0 MB.
                var dResult = (int)(this._assetsSizeBytes / 1024.0 / 1024.0);
                if (dResult <= 0)
                    dResult = 1;
                this.BackupIncludeMediaControl.Text += string.Format(" ({0} MB)", dResult);
            }
        }

        /// <summary>
        /// Builds fresh settings for the current project, overwriting any unsaved ticks.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();
            var project = MainHost.Instance.Project;
            var projectBackupSettings = new ProjectBackupSettings(project, MainHost.Instance);
            this.BackupIncludeMediaControl.Checked = projectBackupSettings.ScheduledBackupIncludeMedia;
            this.BackupDownloadOnlineDataControl.Checked = projectBackupSettings.ScheduledBackupDownloadOnlineData;
            this.BackupIncludeTemplatesControl.Checked = projectBackupSettings.ScheduledBackupIncludeTemplates;
            this.BackupIncludeOutputFolderControl.Checked = projectBackupSettings.ScheduledBackupIncludeOutputFolder;
            this.backupCurrentLayoutCheckBox.Checked = projectBackupSettings.BackupCurrentLayoutFolder;
        }

        public void SetDefaults()
        {
            this.BackupDownloadOnlineDataControl.Checked = true;
            this.BackupIncludeMediaControl.Checked = true;
            this.BackupIncludeTemplatesControl.Checked = true;
            // This box is hidden by InitializeComponent but is still loaded, saved and compared
            // with the defaults.
            this.BackupIncludeOutputFolderControl.Checked = false;
            this.backupCurrentLayoutCheckBox.Checked = true;
        }

        /// <summary>
        /// True when any box differs from SetDefaults. Four boxes default to checked, and the
        /// output-folder box counts only when ticked.
        /// </summary>
        public bool WantShowDefaultsButton()
        {
            return
                !this.BackupDownloadOnlineDataControl.Checked ||
                !this.BackupIncludeMediaControl.Checked ||
                !this.BackupIncludeTemplatesControl.Checked ||
                this.BackupIncludeOutputFolderControl.Checked ||
                !this.backupCurrentLayoutCheckBox.Checked;
        }

        public void NotifyClosing()
        {
            // Only requests cancellation; RunWorkerCompleted then sees Cancelled and leaves the
            // caption alone.
            if (this.calculateSizesBackgroundWorker.IsBusy)
                this.calculateSizesBackgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Persisting the filled settings is left to the caller.
        /// </summary>
        public void FillInfos(ProjectBackupSettings bs)
        {
            bs.ScheduledBackupIncludeMedia = this.BackupIncludeMediaControl.Checked;
            bs.ScheduledBackupDownloadOnlineData = this.BackupDownloadOnlineDataControl.Checked;
            bs.ScheduledBackupIncludeTemplates = this.BackupIncludeTemplatesControl.Checked;
            bs.ScheduledBackupIncludeOutputFolder = this.BackupIncludeOutputFolderControl.Checked;
            bs.BackupCurrentLayoutFolder = this.backupCurrentLayoutCheckBox.Checked;
        }

        public void NotifySelectedPageChanging()
        {
            if (!this._everRunBw)
            {
                this._everRunBw = true;
                this.calculateSizesBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shared by all five checkboxes, so any tick change requests a UI update.
        /// </summary>
        private void BackupIncludeMediaControl_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        public bool CanOK()
        {
            return true;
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
        /// Stacks the checkboxes 23 pixels apart below the caption label and enables cancellation
        /// on the worker.
        /// </summary>
        private void InitializeComponent()
        {
            this.calculateSizesBackgroundWorker = new BackgroundWorker();
            this.backupCurrentLayoutCheckBox = new MyCheckEdit();
            this.BackupIncludeOutputFolderControl = new MyCheckEdit();
            this.BackupIncludeTemplatesControl = new MyCheckEdit();
            this.BackupDownloadOnlineDataControl = new MyCheckEdit();
            this.BackupIncludeMediaControl = new MyCheckEdit();
            this.label2 = new MyLabelControl();
            ((ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // calculateSizesBackgroundWorker
            // 
            this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
            this.calculateSizesBackgroundWorker.DoWork += new DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
            this.calculateSizesBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
            // 
            // backupCurrentLayoutCheckBox
            // 
            this.backupCurrentLayoutCheckBox.EditValue = true;
            this.backupCurrentLayoutCheckBox.Location = new Point(0, 100);
            this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
            this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
            this.backupCurrentLayoutCheckBox.Properties.Caption = "Das aktuelle Layout sichern";
            this.backupCurrentLayoutCheckBox.Size = new Size(190, 19);
            this.backupCurrentLayoutCheckBox.TabIndex = 10;
            this.backupCurrentLayoutCheckBox.CheckedChanged += new EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // BackupIncludeOutputFolderControl
            // 
            this.BackupIncludeOutputFolderControl.Location = new Point(0, 123);
            this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
            this.BackupIncludeOutputFolderControl.Properties.Caption = "Den Ausgabeordner sichern";
            this.BackupIncludeOutputFolderControl.Size = new Size(193, 19);
            this.BackupIncludeOutputFolderControl.TabIndex = 11;
            this.BackupIncludeOutputFolderControl.Visible = false;
            this.BackupIncludeOutputFolderControl.CheckedChanged += new EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // BackupIncludeTemplatesControl
            // 
            this.BackupIncludeTemplatesControl.EditValue = true;
            this.BackupIncludeTemplatesControl.Location = new Point(0, 77);
            this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
            this.BackupIncludeTemplatesControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
            this.BackupIncludeTemplatesControl.Properties.Caption = "Vorlagenprojekte sichern";
            this.BackupIncludeTemplatesControl.Size = new Size(175, 19);
            this.BackupIncludeTemplatesControl.TabIndex = 9;
            this.BackupIncludeTemplatesControl.CheckedChanged += new EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // BackupDownloadOnlineDataControl
            // 
            this.BackupDownloadOnlineDataControl.EditValue = true;
            this.BackupDownloadOnlineDataControl.Location = new Point(0, 54);
            this.BackupDownloadOnlineDataControl.Name = "BackupDownloadOnlineDataControl";
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Options.UseFont = true;
            this.BackupDownloadOnlineDataControl.Properties.AutoWidth = true;
            this.BackupDownloadOnlineDataControl.Properties.Caption = "Online-Daten sichern";
            this.BackupDownloadOnlineDataControl.Size = new Size(153, 19);
            this.BackupDownloadOnlineDataControl.TabIndex = 8;
            this.BackupDownloadOnlineDataControl.CheckedChanged += new EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // BackupIncludeMediaControl
            // 
            this.BackupIncludeMediaControl.EditValue = true;
            this.BackupIncludeMediaControl.Location = new Point(0, 31);
            this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
            this.BackupIncludeMediaControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeMediaControl.Properties.AutoWidth = true;
            this.BackupIncludeMediaControl.Properties.Caption = "Bilder und Dateien sichern";
            this.BackupIncludeMediaControl.Size = new Size(183, 19);
            this.BackupIncludeMediaControl.TabIndex = 7;
            this.BackupIncludeMediaControl.CheckedChanged += new EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Appearance.Options.UseTextOptions = true;
            this.label2.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.label2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.label2.IsGrayed = false;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(322, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "Die Website wird immer gesichert. Zusätzlich sichern:";
            // 
            // BackupConfigurationElementsContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.backupCurrentLayoutCheckBox);
            this.Controls.Add(this.BackupIncludeOutputFolderControl);
            this.Controls.Add(this.BackupIncludeTemplatesControl);
            this.Controls.Add(this.BackupDownloadOnlineDataControl);
            this.Controls.Add(this.BackupIncludeMediaControl);
            this.Controls.Add(this.label2);
            this.Name = "BackupConfigurationElementsContentControl";
            this.Size = new Size(352, 156);
            ((ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).EndInit();
            ((ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).EndInit();
            ((ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).EndInit();
            ((ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
