/*
 * Hidden tray window that drives the buddy's recurring background work and its tray menu. Idle
 * work runs from Application.Idle and from a 5-second timer while minimized, and a re-entry flag
 * keeps the two from overlapping. A close started by the user only hides the window, unless the
 * tray's hide command set the close flag first. Load publishes the form through the static
 * Instance, which other code uses as its owner form, and a real close clears it again.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NorvoFen.TaskBarBuddy.App;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Base;
using NorvoFen.TaskBarBuddy.HyperLinkChecking;
using NorvoFen.TaskBarBuddy.News;
using NorvoFen.TaskBarBuddy.TimePlanning;

namespace NorvoFen.TaskBarBuddy.Main
{
    public partial class MainForm : FormBase
    {
        #region Variables

        /// <summary>
        /// _loaded keeps Resize from acting before Load has run; _wantClose lets FormClosing go
        /// through; _isProcessing stops doIdleThings from re-entering itself.
        /// </summary>
        bool _loaded, _wantClose, _isProcessing;

        #endregion

        #region Constructor

        public MainForm()
        {
            InitializeComponent();
            // Idle processing is hooked only outside design mode, so no background work starts in
            // the designer.
            if (!IsDesignMode) {
                Application.Idle += application_Idle;
            }
        }

        private void application_Idle(object sender, EventArgs e)
        {
            doIdleThings();
        }

        private void minimizedIdleTimer_Tick(object sender, EventArgs e)
        {
            // Ticks do work only while the form is minimized. Otherwise Application.Idle drives
            // the idle work alone.
            if (WindowState == FormWindowState.Minimized) {
                doIdleThings();
            }
        }

        private void doIdleThings()
        {
            // Returns while a previous pass is still running or while the host is exiting. The
            // finally block clears the flag even when a step throws, so later passes are not
            // blocked.
            if (_isProcessing || TaskBarBuddyHost.Current.IsExiting)
                return;
            
            _isProcessing = true;
            try {
                coreDoIdleThings();
            } finally {
                _isProcessing = false;
            }
        }

        private void coreDoIdleThings()
        {
            // CheckTerminate is called before each step, so a termination request is seen before
            // the next manager runs. CheckShowNotifications, for one, decides for itself whether
            // its interval has passed.
            TaskBarBuddyHost.Current.CheckTerminate();
            NewsPoller.CheckPollNews();
            TaskBarBuddyHost.Current.CheckTerminate();
            NewsTestModeManager.CheckShowNotifications();
            TaskBarBuddyHost.Current.CheckTerminate();
            TbbTimePlanningManager.CheckStartReminders();
            TaskBarBuddyHost.Current.CheckTerminate();
            TbbHyperLinkCheckingManager.CheckStartScanning();
        }

        #endregion

        #region Events

        #region Form

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form starts minimized and lives only in the tray, so it is hidden at once.
            minimizeToTray();
            var tooltipText = "NorvoFen " + NorvoFen.AppVersion.AppVersionInfo.VersionIntelligent;   // .VersionIntelligent possibly requires reading registry, what creates form in non GUI thread .. which is the main thread, so no problem here.
            Text = tooltipText;
            notifyIcon.Text = tooltipText;
            _loaded = true;
            // Instance is set only here, so code that reads it before Load gets null.
            Instance = this;
            minimizedIdleTimer.Start();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Resize events raised before Load has finished are ignored.
            if (_loaded) {
                switch (WindowState) {
                    case FormWindowState.Minimized:
                        minimizeToTray();
                        break;
                    case FormWindowState.Normal:
                        restoreFromTray();
                        break;
                }
            }
        }

        #endregion

        #region Notify Icon

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            restoreFromTray();
        }

        private void buttonShowMainForm_Click(object sender, EventArgs e)
        {
            restoreFromTray();
        }

        #endregion

        #region Form closing

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !_wantClose) // Strange workaround
            {
                e.Cancel = true;
                minimizeToTray();
            }
            else
                Instance = null;
        }

        public static MainForm Instance { get; set; }

        #endregion

        private void restoreFromTray()
        {
            // Restoring does not show this form; it opens the main application or brings an
            // existing instance forward.
            ProducerMainAppStarter.OpenExistingOrNewNorvoFenInstance();
        }

        private void minimizeToTray()
        {
            // Leaving only the tray icon takes all of these: the window comes off the taskbar and
            // is also hidden.
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            Visible = false;
            Hide();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, or FormClosing would cancel the close and hide
            // the window again.
            TaskBarBuddyHost.Current.NotifyWantTerminate();
            _wantClose = true;
            Close();
        }

        #endregion

        private void notifyIcon_Click(object sender, EventArgs e)
        {
                // A left click opens the same context menu as a right click by calling
                // NotifyIcon's non-public ShowContextMenu through reflection. If that method is
                // not found, the click does nothing.
                MethodInfo MI = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                if (MI != null) MI.Invoke(notifyIcon, null);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TaskBarBuddyHost.Current.ExecuteOnlineCommand("TbbWebsite");
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            TaskBarBuddyHost.Current.ExecuteOnlineCommand("TbbSupport");
        }
    }
}
