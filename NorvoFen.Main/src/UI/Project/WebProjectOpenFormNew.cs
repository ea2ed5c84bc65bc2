/*
 * Shows a dialog for choosing a web project, either by typing or browsing to a path or by picking
 * it from a list. A background worker fills that list from three sources in turn: the recent-file
 * paths, the last opened project and the projects folder. Each batch goes to the UI thread through
 * ReportProgress. DoUpdateUI decides whether OK is enabled, and it runs whenever PerformUpdateUI
 * is called from an event handler or from the one-second timer. If the user closes the form while
 * the worker is busy, the close is postponed: the worker is cancelled and RunWorkerCompleted
 * closes the form afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Project
{
    public partial class WebProjectOpenFormNew
        : NorvoFen.RuntimeGui.BaseControls.DevExpressXtraFormBase
    {
        /// <summary>
        /// Only DoUpdateUI takes this lock, so two UI refreshes never run their checks at the same
        /// time.
        /// </summary>
        readonly object _thisLock = new object();

        /// <summary>
        /// One helper instance serves both the UI thread (DoUpdateUI) and the worker thread (DoWork
        /// and expandPath).
        /// </summary>
        readonly NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProjectHelper _webProjectHelper
            = new RuntimeBusinessLogic.Webbing.Projects.WebProjectHelper();


        /// <summary>
        /// Returns early while the host is exiting, or when UuiController rejects this update
        /// request; otherwise it refreshes the base state and then OK's enabled state.
        /// </summary>
        public override void DoUpdateUI(RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
        {
            lock (_thisLock)
            {
                if (((RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).IsExiting)
                    return;
                if (!UuiController.ShouldProcess(information))
                    return;

                base.DoUpdateUI(information);

                // The absolute-path test runs first and short-circuits the && operator, so text
                // such as "Sites\Demo" or an empty box disables OK before the helper is asked
                // about it.
                buttonOK.Enabled = PathHelper.IsAbsolutePath(WebProjectPathControl.Text)
                        && _webProjectHelper.IsValidWebPath(new FileOrDirectoryInfo(WebProjectPathControl.Text));
            }
        }

        /// <summary>
        /// Runs once from Load, before the first UI update.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            RuntimeGui.ExtendedControls.DevExpressHelper.MakeAutoComplete(WebProjectPathControl,
                            AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);

            // Loads the history that buttonOK_Click saves to the same global persistent storage.
            WebProjectPathControl.LoadHistory(((RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).GlobalPersistentStorage);
        }


        /// <summary>
        /// Set by buttonOK_Click from the trimmed path text; it stays unset unless OK was clicked
        /// or the setter was called.
        /// </summary>
        public FileOrDirectoryInfo WebFileOrFolderPath
        {
            get
            {
                return _webFileOrFolderPath;
            }
            set
            {
                _webFileOrFolderPath = value;
            }
        }

        /// <summary>
        /// Looks up the list group by its key; both groups are added from resources in
        /// InitializeComponent.
        /// </summary>
        ListViewGroup NormalGroup
        {
            get
            {
                return webProjectsListControl.Groups["normalGroup"];
            }
        }

        /// <summary>
        /// Used for recent-file entries; RunWorkerCompleted removes this group when it stays empty.
        /// </summary>
        ListViewGroup LruGroup
        {
            get
            {
                return webProjectsListControl.Groups["lruGroup"];
            }
        }

        /// <summary>
        /// Asks the helper for the openable project paths under dir and keeps only those that
        /// exist. A null result from the helper becomes an empty array, so callers can always loop
        /// over the result.
        /// </summary>
        FileOrDirectoryInfo[] expandPath(FileOrDirectoryInfo dir)
        {
            FileOrDirectoryInfo[] paths = _webProjectHelper.GetOpenableWebProjectsPaths(dir);
            if (paths != null)
            {
                var files = new System.Collections.Generic.List<FileOrDirectoryInfo>();
                foreach (var f in paths)
                {
                    if (_webProjectHelper.Exists(f))
                        files.Add(f);
                }
                return files.ToArray();
            }

            return new FileOrDirectoryInfo[0];
        }

        /// <summary>
        /// Compares item texts without regard to case; Load sets it as the list's sorter, so the
        /// project names appear in alphabetical order.
        /// </summary>
        class MySorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                var left = (ListViewItem)x;
                var right = (ListViewItem)y;
                return string.Compare(left.Text, right.Text, true);
            }
        }

        /// <summary>
        /// Restores the saved window state, fills the history and refreshes the UI before the timer
        /// and the worker start. The sorter is in place before any item is added.
        /// </summary>
        private void WebProjectOpenForm_Load(object sender, EventArgs e)
        {
            Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
            this.CenterToParent();

            InitiallyFillLists();
            PerformUpdateUI();
            this.updateUITimer.Start();

            // Null arguments are fine here because the handler ignores them.
            WebProjectsControl_SizeChanged(null, null);

            this.webProjectsListControl.ListViewItemSorter = new MySorter();

            fillListBackgroundWorker.RunWorkerAsync();

            // A license limit other than int.MaxValue hides the path box, the Browse button and
            // the label, so the user can choose only from the list.
            if (MainHost.Current.LicenseManager.HasFeature(NorvoFen.Licensing.FeatureTypes.MaxDesktopProjects))
            {
                int maxProjects = MainHost.Current.LicenseManager.GetFeatureValue(NorvoFen.Licensing.FeatureTypes.MaxDesktopProjects);
                if (maxProjects != int.MaxValue)
                {
                    WebProjectPathControl.Visible = false;
                    CmdBrowse.Visible = false;
                    labelControl1.Visible = false;

                    // The hidden path box still has its bounds, so the list grows down to where
                    // that box ended.
                    webProjectsListControl.Height = WebProjectPathControl.Bottom - webProjectsListControl.Top;
                }
            }
        }

        /// <summary>
        /// Carries one found project from the worker thread to the UI thread. It is stored as the
        /// list item's Tag, and NormalizedPath is the key used to detect duplicates.
        /// </summary>
        class ProgressInfo
        {
            public bool UseLru { get; set; }
            public FileOrDirectoryInfo Path { get; set; }
            public string NormalizedPath { get; set; }
            public string IntelligentProjectName { get; set; }
        }

        /// <summary>
        /// Set by FormClosing when a user close has to wait for the worker to stop.
        /// </summary>
        bool _wantClose = false;

        FileOrDirectoryInfo _webFileOrFolderPath;

        /// <summary>
        /// Applies the host culture on this worker thread first. Sources are reported in a fixed
        /// order: recent files, then the last project, then the projects folder. ProgressChanged
        /// keeps the first item for each normalized path, so a recent project that turns up again
        /// in the projects folder stays in the LRU group with the recent-file icon.
        /// </summary>
        void fillListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ((RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).ApplyCulture();
            BackgroundWorker worker = (BackgroundWorker)sender;
            string[] paths1 = MainHost.Current.MainForm.MruFilePaths;
            foreach (string equivalentPath in paths1)
            {
                // Cancellation is checked before each recent path, so a long recent-files list can
                // be stopped midway.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var files = new System.Collections.Generic.List<ProgressInfo>();
                var expanded = expandPath(new FileOrDirectoryInfo(new System.IO.FileInfo(equivalentPath)));
                foreach (FileOrDirectoryInfo f in expanded)
                {
                    files.Add(new ProgressInfo
                    {
                        UseLru = true,
                        Path = f,
                        IntelligentProjectName = _webProjectHelper.IntelliGetWebProjectName(f),
                        NormalizedPath = _webProjectHelper.NormalizeWebProjectPath(f)
                    });
                }
                // Each recent path is sent as its own batch, which may be empty when nothing
                // openable exists there.
                worker.ReportProgress(0, files.ToArray());
            }




            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Only an existing last project is expanded; otherwise no batch is reported for this
            // source.
            if (_webProjectHelper.Exists(MainHost.Current.LastWebProjectFileOrFolderPath))
            {
                var files = new System.Collections.Generic.List<ProgressInfo>();
                var expanded = expandPath(MainHost.Current.LastWebProjectFileOrFolderPath);
                foreach (FileOrDirectoryInfo f in expanded)
                {
                    files.Add(new ProgressInfo
                    {
                        UseLru = false,
                        Path = f,
                        IntelligentProjectName = _webProjectHelper.IntelliGetWebProjectName(f),
                        NormalizedPath = _webProjectHelper.NormalizeWebProjectPath(f)
                    });
                }
                worker.ReportProgress(0, files.ToArray());
            }



            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Same as the previous step, for the projects folder, with UseLru false.
            if (_webProjectHelper.Exists(MainHost.Current.ProjectsFolder))
            {
                var files = new System.Collections.Generic.List<ProgressInfo>();
                var expanded = expandPath(new FileOrDirectoryInfo(MainHost.Current.ProjectsFolder));
                foreach (FileOrDirectoryInfo f in expanded)
                {
                    files.Add(new ProgressInfo
                    {
                        UseLru = false,
                        Path = f,
                        IntelligentProjectName = _webProjectHelper.IntelliGetWebProjectName(f),
                        NormalizedPath = _webProjectHelper.NormalizeWebProjectPath(f)
                    });
                }
                worker.ReportProgress(0, files.ToArray());
            }
        }

        /// <summary>
        /// Runs on the UI thread for each batch. Every entry is compared with all current items by
        /// NormalizedPath, ignoring case; duplicates are skipped.
        /// </summary>
        void fillListBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var progressInfo = (ProgressInfo[])e.UserState;

            // Read again for each batch; it caps the total number of items in the list, not the
            // number per batch.
            int maxProjects = MainHost.Current.LicenseManager.GetFeatureValue(NorvoFen.Licensing.FeatureTypes.MaxDesktopProjects);

            foreach (var info in progressInfo)
            {
                bool existed = false;
                foreach (ListViewItem item in webProjectsListControl.Items)
                {
                    ProgressInfo oldinfo = (ProgressInfo)item.Tag;
                    if (string.Compare(info.NormalizedPath, oldinfo.NormalizedPath, true) == 0)
                    {
                        existed = true;
                        break;
                    }
                }
                if (!existed)
                {
                    var item = new ListViewItem(info.IntelligentProjectName)
                    {
                        ImageKey = info.UseLru ? "project-mru" : "project",
                        Tag = info,
                        Group = info.UseLru ? LruGroup : NormalGroup
                    };



                    // For example, with a limit of 3 and three items already listed, any new items
                    // are built but dropped.
                    if (webProjectsListControl.Items.Count < maxProjects)
                    {
                        webProjectsListControl.Items.Add(item);
                    }
                }

            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler. The trimmed path
        /// is stored, and the entry is added to the combo history and saved.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this._webFileOrFolderPath = new FileOrDirectoryInfo(this.WebProjectPathControl.Text.Trim());
            WebProjectPathControl.AddHistoryItem();
            WebProjectPathControl.SaveHistory(((RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).GlobalPersistentStorage);
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text falls back to the projects folder as the starting
            // location.
            var path = WebProjectPathControl.Text;
            if (string.IsNullOrEmpty(path.Trim()))
                path = MainHost.Current.ProjectsFolder.FullName;


            var f = new SelectWebProjectHelper(this, path);
            if (f.ShowDialog() == DialogResult.OK)
            {
                WebProjectPathControl.Text = f.FolderPath;
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Runs after normal completion and after cancellation. It hides an empty LRU group, then
        /// finishes any close that FormClosing postponed.
        /// </summary>
        private void fillListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (LruGroup.Items.Count <= 0)
                webProjectsListControl.Groups.Remove(LruGroup);

            if (_wantClose)
                this.Close();
        }

        /// <summary>
        /// A user close while the worker runs is cancelled, and cancellation is requested only
        /// once. The second Close from RunWorkerCompleted finds the worker idle and saves state.
        /// Closes for any other reason go ahead without waiting.
        /// </summary>
        private void WebProjectOpenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fillListBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing)
            {
                if (!fillListBackgroundWorker.CancellationPending)
                    fillListBackgroundWorker.CancelAsync();
                _wantClose = true;
                e.Cancel = true;
                return;
            }
            Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);
        }

        private void WebProjectPathControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void WebProjectPathControl_TextUpdate(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Copies the selected project's full path into the path box, so OK uses what was picked in
        /// the list.
        /// </summary>
        private void WebProjectsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (webProjectsListControl.SelectedItems.Count > 0)
            {
                ProgressInfo info = (ProgressInfo)webProjectsListControl.SelectedItems[0].Tag;
                WebProjectPathControl.Text = info.Path.FullName;
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Only in Details view is the single column widened to 99% of the list width.
        /// </summary>
        private void WebProjectsControl_SizeChanged(object sender, EventArgs e)
        {
            if (webProjectsListControl.View == View.Details)
                FormHelper.ResizeListViewColumns(this.webProjectsListControl, new double[] { 0.99 });
        }

        /// <summary>
        /// Refreshes first so that OK's state reflects the newly selected path, then accepts the
        /// dialog only if that path is valid.
        /// </summary>
        private void WebProjectsControl_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonOK.Enabled)
                buttonOK.PerformClick();
        }

        private void WebProjectPathControl_Enter(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void WebProjectPathControl_Leave(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Fires every second, so OK's state follows changes on disk even without user input.
        /// </summary>
        private void updateUITimer_Tick(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
