/*
 * The interval page of the backup configuration: every how many days a scheduled backup is made,
 * and whether older backups of the project are deleted then.
 */
using System;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;

namespace NorvoFen.Main.Backup.Configure
{
    /// <summary>
    /// Holds the backup interval in days and the delete-old-backups switch. SetDefaults and
    /// WantShowDefaultsButton use the same defaults, seven days and unchecked, so the defaults link
    /// hides right after a reset.
    /// </summary>
    public class BackupConfigurationIntervalContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Shared by SetDefaults and WantShowDefaultsButton; it lies inside the spin range of 1 to
        /// 365 set in InitializeComponent.
        /// </summary>
        private const int DefaultFrequencyDays = 7;

        private BackupConfigurationForm _owner;
        private MyLabelControl frequencyLabel;
        private MySpinEdit BackupFrequencyDaysControl;
        private MyCheckEdit BackupDeleteOldBackupsControl;

        public BackupConfigurationIntervalContentControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Each change of either control requests a UI refresh.
                BackupFrequencyDaysControl.EditValueChanged += (sender, e) => NotifyNeedUpdateUI();
                BackupDeleteOldBackupsControl.CheckedChanged += (sender, e) => NotifyNeedUpdateUI();
            }
        }

        public void Initialize(BackupConfigurationForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
                if (UuiController.ShouldProcess(information))
                    base.DoUpdateUI(information);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            var settings = new ProjectBackupSettings(MainHost.Instance.Project, MainHost.Instance);
            BackupFrequencyDaysControl.Value = settings.ScheduledBackupFrequencyDays;
            BackupDeleteOldBackupsControl.Checked = settings.ScheduledBackupDeleteOldBackups;
        }

        /// <summary>Keep these values in step with WantShowDefaultsButton.</summary>
        public void SetDefaults()
        {
            BackupFrequencyDaysControl.Value = DefaultFrequencyDays;
            BackupDeleteOldBackupsControl.Checked = false;
        }

        public bool WantShowDefaultsButton()
        {
            // The cast truncates the decimal value. Seven days with the box unchecked gives false,
            // 14 days gives true, and a checked box gives true whatever the days.
            return (int)BackupFrequencyDaysControl.Value != DefaultFrequencyDays || BackupDeleteOldBackupsControl.Checked;
        }

        /// <summary>A backup needs at least one day between two runs.</summary>
        public bool CanOK()
        {
            // Compared as a decimal before any cast, so 0 or 0.5 gives false and 1 gives true.
            return BackupFrequencyDaysControl.Value >= 1;
        }

        public void FillInfos(ProjectBackupSettings bs)
        {
            // The cast truncates toward zero, so a fractional entry such as 2.9 is stored as 2.
            bs.ScheduledBackupFrequencyDays = (int)BackupFrequencyDaysControl.Value;
            bs.ScheduledBackupDeleteOldBackups = BackupDeleteOldBackupsControl.Checked;
        }

        /// <summary>
        /// The spin editor's MinValue of 1 and MaxValue of 365, set here, bound what the user can
        /// enter and match CanOK.
        /// </summary>
        private void InitializeComponent()
        {
            this.frequencyLabel = new MyLabelControl();
            this.BackupFrequencyDaysControl = new MySpinEdit();
            this.BackupDeleteOldBackupsControl = new MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).BeginInit();
            this.SuspendLayout();
            // frequencyLabel
            this.frequencyLabel.Location = new System.Drawing.Point(12, 14);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Text = "Backup erstellen alle (Tage):";
            // BackupFrequencyDaysControl
            this.BackupFrequencyDaysControl.Location = new System.Drawing.Point(240, 12);
            this.BackupFrequencyDaysControl.Name = "BackupFrequencyDaysControl";
            this.BackupFrequencyDaysControl.Properties.MinValue = 1;
            this.BackupFrequencyDaysControl.Properties.MaxValue = 365;
            this.BackupFrequencyDaysControl.Size = new System.Drawing.Size(80, 24);
            this.BackupFrequencyDaysControl.TabIndex = 0;
            // BackupDeleteOldBackupsControl
            this.BackupDeleteOldBackupsControl.Location = new System.Drawing.Point(12, 52);
            this.BackupDeleteOldBackupsControl.Name = "BackupDeleteOldBackupsControl";
            this.BackupDeleteOldBackupsControl.Properties.Caption = "Ältere Backups dieser Website dabei löschen";
            this.BackupDeleteOldBackupsControl.Size = new System.Drawing.Size(400, 24);
            this.BackupDeleteOldBackupsControl.TabIndex = 1;
            // BackupConfigurationIntervalContentControl
            this.Controls.Add(this.frequencyLabel);
            this.Controls.Add(this.BackupFrequencyDaysControl);
            this.Controls.Add(this.BackupDeleteOldBackupsControl);
            this.Name = "BackupConfigurationIntervalContentControl";
            this.Size = new System.Drawing.Size(440, 100);
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
