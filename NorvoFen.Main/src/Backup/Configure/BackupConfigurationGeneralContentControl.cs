/*
 * The general page of the backup configuration: whether scheduled backups are made, and a link that
 * resets the other pages to their defaults (shown only while one of them differs from its defaults).
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;

namespace NorvoFen.Main.Backup.Configure
{
    /// <summary>Asks the owner whether the defaults link is to be shown.</summary>
    public sealed class WantDefaultsButtonVisibleEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, so the defaults link stays hidden when no handler is attached to
        /// NeedWantDefaultsButtonVisible.
        /// </summary>
        public bool ButtonVisible { get; set; }
    }

    /// <summary>
    /// Holds only the scheduled-backup switch. The defaults link resets nothing here itself; it
    /// raises NeedDefaults, and whichever handler answers NeedWantDefaultsButtonVisible decides
    /// whether it is shown.
    /// </summary>
    public class BackupConfigurationGeneralContentControl : DevExpressXtraUserControlBase
    {
        private BackupConfigurationForm _owner;
        private MyCheckEdit BackupWantBackupControl;
        private MyHyperLinkEdit defaultsHyperLink;

        public BackupConfigurationGeneralContentControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Every toggle of the switch requests a UI refresh.
                BackupWantBackupControl.CheckedChanged += (sender, e) => NotifyNeedUpdateUI();
                defaultsHyperLink.OpenLink += (sender, e) =>
                {
                    // Marking the event handled stops the hyperlink control from trying to open
                    // its text as a link, so the click only raises NeedDefaults.
                    e.Handled = true;
                    NeedDefaults?.Invoke(this, EventArgs.Empty);
                };
            }
        }

        public event EventHandler NeedDefaults;

        public event EventHandler<WantDefaultsButtonVisibleEventArgs> NeedWantDefaultsButtonVisible;

        public void Initialize(BackupConfigurationForm owner)
        {
            _owner = owner;
        }

        /// <summary>Whether scheduled backups are switched on.</summary>
        public bool IsEnabled()
        {
            return BackupWantBackupControl.Checked;
        }

        /// <summary>
        /// Asks for the answer again on each call, so the link follows the current state of the
        /// other pages. With no subscriber the answer stays false.
        /// </summary>
        public void CheckShowHideDefaultsButton()
        {
            var args = new WantDefaultsButtonVisibleEventArgs();
            NeedWantDefaultsButtonVisible?.Invoke(this, args);
            defaultsHyperLink.Visible = args.ButtonVisible;
        }

        /// <summary>
        /// No refresh happens in the designer or while the application is exiting; otherwise
        /// UuiController decides whether this information is processed.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
                if (UuiController.ShouldProcess(information))
                    base.DoUpdateUI(information);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // Settings are read anew from the current project on every fill, so this page shows
            // the stored values and not earlier edits.
            var settings = new ProjectBackupSettings(MainHost.Instance.Project, MainHost.Instance);
            BackupWantBackupControl.Checked = settings.WantScheduledBackup;
        }

        /// <summary>Writes only the switch, leaving every other setting as it was.</summary>
        public void FillInfos(ProjectBackupSettings bs)
        {
            bs.WantScheduledBackup = BackupWantBackupControl.Checked;
        }

        private void InitializeComponent()
        {
            this.BackupWantBackupControl = new MyCheckEdit();
            this.defaultsHyperLink = new MyHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).BeginInit();
            this.SuspendLayout();
            // BackupWantBackupControl
            this.BackupWantBackupControl.Location = new System.Drawing.Point(12, 12);
            this.BackupWantBackupControl.Name = "BackupWantBackupControl";
            this.BackupWantBackupControl.Properties.Caption = "Backups regelmäßig automatisch erstellen";
            this.BackupWantBackupControl.Size = new System.Drawing.Size(400, 24);
            this.BackupWantBackupControl.TabIndex = 0;
            // defaultsHyperLink
            this.defaultsHyperLink.Location = new System.Drawing.Point(12, 52);
            this.defaultsHyperLink.Name = "defaultsHyperLink";
            this.defaultsHyperLink.Text = "Standardeinstellungen wiederherstellen";
            this.defaultsHyperLink.TabIndex = 1;
            this.defaultsHyperLink.Visible = false;
            // BackupConfigurationGeneralContentControl
            this.Controls.Add(this.BackupWantBackupControl);
            this.Controls.Add(this.defaultsHyperLink);
            this.Name = "BackupConfigurationGeneralContentControl";
            this.Size = new System.Drawing.Size(440, 100);
            ((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
