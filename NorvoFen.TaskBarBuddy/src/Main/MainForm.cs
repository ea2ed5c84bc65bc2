/*
 * Hidden tray form that drives the buddy's background work. Idle events, plus a 5-second timer
 * while minimized, check for termination and then call news polling and the link-check start,
 * guarded against re-entry. A user close only hides the form to the tray; the tray menu's close
 * item requests termination and then really closes it. Restoring opens the main program rather
 * than showing this form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.TaskBarBuddy.Base;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.AppVersion;
using NorvoFen.TaskBarBuddy.HyperLinkChecking;
using NorvoFen.TaskBarBuddy.News;

namespace NorvoFen.TaskBarBuddy.Main
{
    public partial class MainForm : FormBase
    {
        private bool _loaded;
        /// <summary>
        /// Set only by the tray close item, letting FormClosing pass a user close through.
        /// </summary>
        private bool _wantClose;
        /// <summary>
        /// Re-entry guard so nested idle or timer calls skip work while one pass runs.
        /// </summary>
        private bool _isProcessing;

        public MainForm()
        {
            InitializeComponent();

            if (!IsDesignMode)
            {
                // Skipped in the designer so no idle work starts there.
                Application.Idle += application_Idle;
            }
        }

        private void application_Idle(object sender, EventArgs e)
        {
            doIdleThings();
        }

        private void minimizedIdleTimer_Tick(object sender, EventArgs e)
        {
            // Work runs from the timer only when minimized; the 5000 ms interval comes from the
            // designer.
            if (WindowState == FormWindowState.Minimized)
            {
                doIdleThings();
            }
        }

        private void doIdleThings()
        {
            if ((!_isProcessing) && (!TaskBarBuddyHost.Current.IsExiting))
            {
                _isProcessing = true;
                try
                {
                    coreDoIdleThings();
                }
                finally
                {
                    _isProcessing = false;
                }
            }
        }

        private void coreDoIdleThings()
        {
            TaskBarBuddyHost.Current.CheckTerminate();

            NewsPoller.CheckPollNews();
            TbbHyperLinkCheckingManager.CheckStartScanning();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form starts minimized and hidden, living only in the tray.
            minimizeToTray();

            var versionNumber = "NorvoFen " + AppVersionInfo.VersionIntelligent;
            Text = versionNumber;
            notifyIcon.Text = versionNumber;

            _loaded = true;

            // Set singleton instance
            Instance = this;

            minimizedIdleTimer.Start();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Resize events before Load completes are ignored.
            if (_loaded)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    minimizeToTray();
                }
                else if (WindowState == FormWindowState.Normal)
                {
                    restoreFromTray();
                }
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            restoreFromTray();
        }

        private void buttonShowMainForm_Click(object sender, EventArgs e)
        {
            restoreFromTray();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is turned into hiding; closes from other sources, or after the close
            // item, go through.
            if ((e.CloseReason == CloseReason.UserClosing) && (!_wantClose))
            {
                e.Cancel = true;
                minimizeToTray();
                return; // ================================================================
            }

            // Remove singleton instance
            Instance = null;
        }

        [CanBeNull]
        public static MainForm Instance { get; set; }

        private void restoreFromTray()
        {
            // Restore launches or activates the main program instead of showing this form.
            App.ProducerMainAppStarter.OpenExistingOrNewNorvoFenInstance();
        }

        private void minimizeToTray()
        {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            Visible = false;
            Hide();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            TaskBarBuddyHost.Current.NotifyWantTerminate();
            // Must be set before Close, otherwise FormClosing would cancel the user close and just
            // hide the form.
            _wantClose = true;
            Close();
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            // Invokes NotifyIcon's non-public ShowContextMenu by reflection so a single click
            // opens the menu; if the method is not found, nothing happens.
            var mi = typeof (NotifyIcon).GetMethod(
                "ShowContextMenu", BindingFlags.NonPublic | BindingFlags.Instance);
            mi?.Invoke(notifyIcon, null);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TaskBarBuddyHost.Current.ExecuteOnlineCommand("TbbWebsite", dictionary: null);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            TaskBarBuddyHost.Current.ExecuteOnlineCommand(
                "TbbSupport", dictionary: null);
        }
    }
}
