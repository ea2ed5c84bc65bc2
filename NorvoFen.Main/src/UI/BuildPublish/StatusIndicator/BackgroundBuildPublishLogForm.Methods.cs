/*
 * Shows a background build or publish's log and progress in a window that hides instead of closing
 * when the user dismisses it, so its log is kept between showings. Callers write through LogTarget
 * and set the Progress properties. Each log text change runs PerformUpdateUI, and NotifyError
 * gives the space of the progress bar, and of an empty label, to the log.
 */
using System;

using DevExpress.XtraEditors;

using NorvoFen.Main.Code.AppHost;
using SolsaRel.Skinning;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator {
    public partial class BackgroundBuildPublishLogForm {

        public BackgroundBuildPublishLogForm() {
            InitializeComponent();
            if (!DesignMode) {
                buttonClear.ForeColor = SkinHelper.FormElementTextColor;
            }
        }

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information) {
            // Skipped in the designer, while the host exits, or when the controller rejects this
            // update; the clear link shows only while the log has non-whitespace text.
            if ((!DesignMode) && (!MainHost.Current.IsExiting) && (UuiController.ShouldProcess(information))) {
                base.DoUpdateUI(information);
                buttonClear.Visible = loggingControl.Text.Trim().Length > 0;
            }
        }

        public NorvoFen.CommonInterfaces.ILogTarget LogTarget {
            get { return loggingControl.LoggingControl; }
        }

        public string ProgressText {
            get { return progressLabel.Text; }
            set { progressLabel.Text = value; }
        }

        public int ProgressValue {
            get { return (int)(progressBar.EditValue); }
            set { progressBar.EditValue = value; }
        }

        public int ProgressMaximum {
            get { return progressBar.Properties.Maximum; }
            set { progressBar.Properties.Maximum = value; }
        }

        public int ProgressMinimum {
            get { return progressBar.Properties.Minimum; }
            set { progressBar.Properties.Minimum = value; }
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();

            ProgressText = string.Empty;
        }

        private void BackgroundBuildPublishLogForm_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                CenterToScreen();

                // Attached on load, so earlier log changes refresh nothing; the log-file setting
                // is reread here, on visibility changes and in NotifyError, so a changed setting
                // applies at the next showing.
                loggingControl.LoggingControl.TextChanged += new EventHandler(loggingControl_TextChanged);
                loggingControl.LoggingControl.WantWriteLogToDisk = MainHost.Current.WebProject.SettingsGeneral.WantWriteLogFile;

                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI();
            }
        }

        private void BackgroundBuildPublishLogForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            switch (e.CloseReason) {
                // Only a user close reaches the cancel below; every other reason lets the form
                // close.
                case System.Windows.Forms.CloseReason.None: return;
                case System.Windows.Forms.CloseReason.MdiFormClosing: return;
                case System.Windows.Forms.CloseReason.UserClosing: break;
                case System.Windows.Forms.CloseReason.TaskManagerClosing: return;
                case System.Windows.Forms.CloseReason.WindowsShutDown: return;
                case System.Windows.Forms.CloseReason.FormOwnerClosing: return;
                case System.Windows.Forms.CloseReason.ApplicationExitCall: return;
                default: {
                        return;
                    }
            }

            e.Cancel = true;
            Hide();
        }

        private void loggingControl_TextChanged(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        private void CmdClose_Click(object sender, EventArgs e) {
            Hide();
        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            loggingControl.LoggingControl.WantWriteLogToDisk = MainHost.Current.WebProject.SettingsGeneral.WantWriteLogFile;
        }

        public void NotifyError() {
            loggingControl.LoggingControl.WantWriteLogToDisk = MainHost.Current.WebProject.SettingsGeneral.WantWriteLogFile;
            progressBar.Visible = false;
            // The bar's height is taken as the gap from its top to the label's top: a bar at 10
            // and a label at 35 give 25, so the label moves to 10 and the log rises and grows by
            // 25.
            int progressBarHeight = progressLabel.Top - progressBar.Top;
            progressLabel.Top -= progressBarHeight;
            loggingControl.Top -= progressBarHeight;
            loggingControl.Height += progressBarHeight;
            // An empty label is hidden as well, and the gap between it and the log goes to the
            // log.
            if (string.IsNullOrEmpty(progressLabel.Text)) {
                progressBarHeight = loggingControl.Top - progressLabel.Top;
                progressLabel.Visible = false;
                loggingControl.Top -= progressBarHeight;
                loggingControl.Height += progressBarHeight;
            }
        }

        private void buttonClear_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
            // Handled stops the editor's default open action; clearing and then refreshing hides
            // the link again, since the log is now empty.
            e.Handled = true;
            loggingControl.LoggingControl.ClearLog();
            PerformUpdateUI();
        }

    }

}
