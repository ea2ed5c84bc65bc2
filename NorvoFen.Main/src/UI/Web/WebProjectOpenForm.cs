/*
 * Lets the user pick a web project to open, either from a list or by typing or browsing for a
 * path. On load the form restores its saved state and fills the list once: recently used paths go
 * into the LRU group, then the last opened project and the default projects folder are expanded
 * into the normal group. Every text, selection, focus and timer event calls UpdateUI, which
 * enables OK from the combo box text alone. Picking a list item copies its stored path into that
 * combo box, so the combo text is the single source of the choice. Clicking OK turns the trimmed
 * text into WebFileOrFolderPath.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Web
{
    public class WebProjectOpenForm : FormBase
    {
        IContainer components;
        ImageList ListViewImageList;
        Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox WebProjectPathControl;
        Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl webProjectsListControl;
        ColumnHeader columnHeader1;
        Button CmdOK;
        Button CmdCancel;
        Label label2;
        Label label1;
        Button CmdBrowse;
        Button CmdHelp;
        ToolTip toolTip1;
        PictureBox pictureBox1;
        Timer updateUITimer;
        /// <summary>
        /// Within the form this is written only by the OK click handler, from the trimmed combo
        /// text.
        /// </summary>
        Ralvenor.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo _webFileOrFolderPath;
        readonly object _thisLock = new object();
        readonly WebProjectHelper _webProjectHelper = new WebProjectHelper();
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private GroupBox groupBox1;
        private Panel panel1;
        public WebProjectOpenForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Re-evaluates the OK button from the current combo text. The short-circuit means empty or
        /// relative text never reaches the helper. For example, "Site" fails the absolute check and
        /// leaves OK disabled, while "C:\Projects\Site" is passed on to IsValidWebPath.
        /// </summary>
        public override void UpdateUI()
        {
            lock (this._thisLock)
            {
                base.UpdateUI();
                this.CmdOK.Enabled = PathHelper.IsAbsolutePath(this.WebProjectPathControl.Text) && this._webProjectHelper.IsValidWebPath(new FileOrDirectoryInfo(this.WebProjectPathControl.Text));
            }
        }
        /// <summary>
        /// The order of steps matters. AddPath drops any path already in the list, so each entry
        /// keeps the group it was first added to. Because MRU paths are added first, a recent
        /// project found again in the projects folder stays in the LRU group.
        /// </summary>
        public override void InitiallyFillLists()
        {
            using (new Ralvenor.EnterpriseLibrary.Windows.Common.WaitCursor(this))
            {
                base.InitiallyFillLists();
                // Suspend drawing to avoid flickering while filling the list
                this.webProjectsListControl.BeginUpdate();
                try
                {
                    string[] MruWebProjectPaths = (Host.Current.MainForm).MruFilePaths;
                    foreach (string mruWebProjectPath in MruWebProjectPaths)
                    {
                        // Each MRU entry is wrapped as a FileInfo, so it is treated as a file
                        // path.
                        this.AddPath(new FileOrDirectoryInfo(new System.IO.FileInfo(mruWebProjectPath)), this.LruGroup);
                    }
                    // The last opened project w/o showing it in the LRU part
                    if (this._webProjectHelper.Exists(Host.Current.LastWebProjectFileOrFolderPath))
                    {
                        // This goes through AddFolderToList, so the path is expanded to the
                        // openable projects it yields.
                        this.AddFolderToList(Host.Current.LastWebProjectFileOrFolderPath);
                    }
                    // Insert all Webbing projects of the default projects folder
                    if (this._webProjectHelper.Exists(Host.Current.ProjectsFolder))
                    {
                        this.AddFolderToList(new FileOrDirectoryInfo(Host.Current.ProjectsFolder));
                    }
                    // Get rid of the LRU group if empty
                    if (this.LruGroup.Items.Count <= 0)
                    {
                        // Only the LRU group is removed when empty. NormalGroup stays even when it
                        // has no items.
                        this.webProjectsListControl.Groups.Remove(this.LruGroup);
                    }
                }
                finally
                {
                    this.webProjectsListControl.EndUpdate();
                }
            }
        }
        public FileOrDirectoryInfo WebFileOrFolderPath
        {
            get
            {
                return this._webFileOrFolderPath;
            }
            set
            {
                this._webFileOrFolderPath = value;
            }
        }
        /// <summary>
        /// Both group properties look the group up by key on every call, so after the LRU group is
        /// removed LruGroup yields null.
        /// </summary>
        ListViewGroup NormalGroup
        {
            get
            {
                return this.webProjectsListControl.Groups["normalGroup"];
            }
        }
        ListViewGroup LruGroup
        {
            get
            {
                return this.webProjectsListControl.Groups["lruGroup"];
            }
        }
        /// <summary>
        /// A null result from the helper adds nothing. Every returned path lands in the normal
        /// group.
        /// </summary>
        void AddFolderToList(FileOrDirectoryInfo dir)
        {
            FileOrDirectoryInfo[] webProjectsFilePaths = this._webProjectHelper.GetOpenableWebProjectsPaths(dir);
            if (null != webProjectsFilePaths)
            {
                foreach (FileOrDirectoryInfo webProjectsFilePath in webProjectsFilePaths)
                {
                    this.AddPath(webProjectsFilePath);
                }
            }
        }
        void AddPath(FileOrDirectoryInfo path)
        {
            this.AddPath(path, this.NormalGroup);
        }
        /// <summary>
        /// Adds the path only if the helper says it exists and no listed item matches it. A match
        /// means the normalized forms are equal ignoring case, checked against every item's Tag.
        /// Each insert therefore scans the whole list.
        /// </summary>
        void AddPath(FileOrDirectoryInfo path, ListViewGroup group)
        {
            if (this._webProjectHelper.Exists(path))
            {
                string normalizedWebProjectPath = this._webProjectHelper.NormalizeWebProjectPath(path);
                bool duplicate = false;
                foreach (ListViewItem item in this.webProjectsListControl.Items)
                {
                    string itemItemPath = this._webProjectHelper.NormalizeWebProjectPath(new FileOrDirectoryInfo(item.Tag as string));
                    if (string.Compare(normalizedWebProjectPath, itemItemPath, true) == 0)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    ListViewItem lvi = new ListViewItem(this._webProjectHelper.IntelliGetWebProjectName(path));
                    // The icon is chosen by group identity: any group other than NormalGroup gets
                    // the MRU icon. Both keys match the names given to the image list in
                    // InitializeComponent.
                    if (group == this.NormalGroup)
                    {
                        lvi.ImageKey = "project";
                    }
                    else
                    {
                        lvi.ImageKey = "project-mru";
                    }
                    // The Tag holds the full path string. The selection handler copies it into the
                    // combo box, and the duplicate check reads it back.
                    lvi.Tag = path.FullName;
                    lvi.Group = group;
                    this.webProjectsListControl.Items.Add(lvi);
                }
                // A new sorter is assigned after every existing path, even a duplicate. Assigning
                // the sorter re-sorts the items by display text.
                this.webProjectsListControl.ListViewItemSorter = new MySorter();
            }
        }
        void WebProjectOpenForm_Load(object sender, EventArgs e)
        {
            // State is restored before centering, so the final position comes from CenterToParent.
            Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
            this.CenterToParent();
            this.InitiallyFillLists();
            this.UpdateUI();
            this.updateUITimer.Start();
            // The size handler is called directly with null arguments so the column fits the
            // initial width. The handler must therefore not use sender or e.
            this.WebProjectsControl_SizeChanged(null, null);
        }
        void WebProjectOpenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);
        }
        void cmdOK_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this handler. UpdateUI
            // checked the untrimmed text, but the stored path is trimmed.
            this._webFileOrFolderPath = new FileOrDirectoryInfo(this.WebProjectPathControl.Text.Trim());
        }
        void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            string PathStr = this.WebProjectPathControl.Text;
            // Empty or whitespace-only text makes browsing start at the default projects folder.
            if (string.IsNullOrEmpty(PathStr.Trim()))
            {
                PathStr = Host.Current.ProjectsFolder.FullName;
            }
            SelectWebProjectHelper OpenWebProjectHelper = new SelectWebProjectHelper(this, PathStr);
            if (OpenWebProjectHelper.ShowDialog() == DialogResult.OK)
            {
                this.WebProjectPathControl.Text = OpenWebProjectHelper.FolderPath;
                // Called at once so OK reflects the new path without waiting for the timer.
                this.UpdateUI();
            }
        }
        void WebProjectPathControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateUI();
        }
        void WebProjectPathControl_TextUpdate(object sender, System.EventArgs e)
        {
            this.UpdateUI();
        }
        void WebProjectsControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the first selected item is used. With nothing selected the typed text stays as
            // it is.
            if (this.webProjectsListControl.SelectedItems.Count > 0)
            {
                this.WebProjectPathControl.Text = this.webProjectsListControl.SelectedItems[0].Tag as string;
            }
            this.UpdateUI();
        }
        void WebProjectsControl_SizeChanged(object sender, System.EventArgs e)
        {
            FormHelper.ResizeListViewColumns(this.webProjectsListControl,
                0.99);
        }
        void cmdHelp_Click(object sender, System.EventArgs e)
        {
            base.ExecuteHelp();
        }
        void WebProjectsControl_DoubleClick(object sender, System.EventArgs e)
        {
            this.UpdateUI();
            // Re-checking first means that double-clicking an entry the helper rejects does
            // nothing. Otherwise PerformClick runs the OK handler and the dialog closes with OK.
            if (this.CmdOK.Enabled)
            {
                this.CmdOK.PerformClick();
            }
        }
        void WebProjectPathControl_Enter(object sender, System.EventArgs e)
        {
            this.UpdateUI();
        }
        void WebProjectPathControl_Leave(object sender, System.EventArgs e)
        {
            this.UpdateUI();
        }
        void updateUITimer_Tick(object sender, System.EventArgs e)
        {
            // Fires every 1000 ms once started in Load, so the OK state is re-checked even without
            // user input.
            this.UpdateUI();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(this.components == null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// NormalGroup and LruGroup find the list groups by the keys "normalGroup" and "lruGroup".
        /// The groups loaded here from resources must carry those keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebProjectOpenForm));
            this.ListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.WebProjectPathControl = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.webProjectsListControl = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.updateUITimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewImageList
            // 
            this.ListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListViewImageList.ImageStream")));
            this.ListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ListViewImageList.Images.SetKeyName(0, "project");
            this.ListViewImageList.Images.SetKeyName(1, "project-mru");
            // 
            // WebProjectPathControl
            // 
            this.WebProjectPathControl.AccessibleDescription = null;
            this.WebProjectPathControl.AccessibleName = null;
            resources.ApplyResources(this.WebProjectPathControl, "WebProjectPathControl");
            this.WebProjectPathControl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.WebProjectPathControl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.WebProjectPathControl.BackgroundImage = null;
            this.WebProjectPathControl.ControlValue = "";
            this.WebProjectPathControl.Font = null;
            this.WebProjectPathControl.Name = "WebProjectPathControl";
            this.toolTip1.SetToolTip(this.WebProjectPathControl, resources.GetString("WebProjectPathControl.ToolTip"));
            this.WebProjectPathControl.SelectedIndexChanged += new System.EventHandler(this.WebProjectPathControl_SelectedIndexChanged);
            this.WebProjectPathControl.Leave += new System.EventHandler(this.WebProjectPathControl_Leave);
            this.WebProjectPathControl.Enter += new System.EventHandler(this.WebProjectPathControl_Enter);
            this.WebProjectPathControl.TextUpdate += new System.EventHandler(this.WebProjectPathControl_TextUpdate);
            // 
            // webProjectsListControl
            // 
            this.webProjectsListControl.AccessibleDescription = null;
            this.webProjectsListControl.AccessibleName = null;
            resources.ApplyResources(this.webProjectsListControl, "webProjectsListControl");
            this.webProjectsListControl.AutoCheckSelected = true;
            this.webProjectsListControl.BackgroundImage = null;
            this.webProjectsListControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.webProjectsListControl.Font = null;
            this.webProjectsListControl.FullRowSelect = true;
            this.webProjectsListControl.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("webProjectsListControl.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("webProjectsListControl.Groups1")))});
            this.webProjectsListControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.webProjectsListControl.HideSelection = false;
            this.webProjectsListControl.Name = "webProjectsListControl";
            this.webProjectsListControl.SmallImageList = this.ListViewImageList;
            this.toolTip1.SetToolTip(this.webProjectsListControl, resources.GetString("webProjectsListControl.ToolTip"));
            this.webProjectsListControl.UseCompatibleStateImageBehavior = false;
            this.webProjectsListControl.UseTriStateCheckBoxes = false;
            this.webProjectsListControl.View = System.Windows.Forms.View.Details;
            this.webProjectsListControl.SelectedIndexChanged += new System.EventHandler(this.WebProjectsControl_SelectedIndexChanged);
            this.webProjectsListControl.DoubleClick += new System.EventHandler(this.WebProjectsControl_DoubleClick);
            this.webProjectsListControl.SizeChanged += new System.EventHandler(this.WebProjectsControl_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // CmdOK
            // 
            this.CmdOK.AccessibleDescription = null;
            this.CmdOK.AccessibleName = null;
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.BackgroundImage = null;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Font = null;
            this.CmdOK.Name = "CmdOK";
            this.toolTip1.SetToolTip(this.CmdOK, resources.GetString("CmdOK.ToolTip"));
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.AccessibleDescription = null;
            this.CmdCancel.AccessibleName = null;
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.BackgroundImage = null;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Font = null;
            this.CmdCancel.Name = "CmdCancel";
            this.toolTip1.SetToolTip(this.CmdCancel, resources.GetString("CmdCancel.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // CmdHelp
            // 
            this.CmdHelp.AccessibleDescription = null;
            this.CmdHelp.AccessibleName = null;
            resources.ApplyResources(this.CmdHelp, "CmdHelp");
            this.CmdHelp.BackgroundImage = null;
            this.CmdHelp.Font = null;
            this.CmdHelp.Name = "CmdHelp";
            this.toolTip1.SetToolTip(this.CmdHelp, resources.GetString("CmdHelp.ToolTip"));
            this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.AccessibleDescription = null;
            this.CmdBrowse.AccessibleName = null;
            resources.ApplyResources(this.CmdBrowse, "CmdBrowse");
            this.CmdBrowse.BackgroundImage = null;
            this.CmdBrowse.Font = null;
            this.CmdBrowse.Name = "CmdBrowse";
            this.toolTip1.SetToolTip(this.CmdBrowse, resources.GetString("CmdBrowse.ToolTip"));
            this.CmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // supportOptionsControl
            // 
            this.supportOptionsControl.AccessibleDescription = null;
            this.supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.BackgroundImage = null;
            this.supportOptionsControl.Font = null;
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            this.toolTip1.SetToolTip(this.supportOptionsControl, resources.GetString("supportOptionsControl.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CmdBrowse);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.WebProjectPathControl);
            this.groupBox1.Controls.Add(this.webProjectsListControl);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // updateUITimer
            // 
            this.updateUITimer.Interval = 1000;
            this.updateUITimer.Tick += new System.EventHandler(this.updateUITimer_Tick);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.CmdHelp);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Controls.Add(this.supportOptionsControl);
            this.panel1.Controls.Add(this.CmdOK);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // WebProjectOpenForm
            // 
            this.AcceptButton = this.CmdOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebProjectOpenForm";
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.WebProjectOpenForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebProjectOpenForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #region MySorter
        /// <summary>
        /// Orders items by display text, ignoring case, so "alpha" sorts before "Beta".
        /// </summary>
        class MySorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                ListViewItem item1 = (ListViewItem)x;
                ListViewItem item2 = (ListViewItem)y;
                return string.Compare(item1.Text, item2.Text, true);
            }
        }
        #endregion
    }
}
