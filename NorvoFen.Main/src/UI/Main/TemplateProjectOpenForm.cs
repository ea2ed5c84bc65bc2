/*
 * Lets the user choose a template project. On load it restores the saved window state, fills the
 * list with openable templates found under the base folder and under the stored path, and enables
 * OK only while the path box text passes the template-path check. Choosing a list item copies its
 * full path, kept in the item's Tag, into the path box, and Browse fills the box from a picker.
 * Callers must call Initialize and set TemplateFileOrFolderPath before showing the dialog, because
 * the list is filled only once, in Load. After OK, that property holds the trimmed text from the
 * box.
 */
#region usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Managers;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Code;
using AppHost = NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host;
using MainHost = NorvoFen.Main.Code.AppHost.Host;

#endregion

namespace NorvoFen.Main.UI.Main
{
    public class TemplateProjectOpenForm : FormBase
    {
        #region Windows Form Designer generated code

        private IContainer components;
        private Label label3;
        private PictureBox pictureBox1;
        private ExtendedComboBox TemplateProjectPathControl;
        private ExtendedListViewControl TemplateProjectsControl;
        private ColumnHeader columnHeader1;
        private Button CmdOK;
        private Button CmdCancel;
        private Label label2;
        private Label label1;
        private Button CmdBrowse;
        private Button CmdHelp;
        private ImageList ListViewImageList;
        private ToolTip toolTip1;
        private SupportOptionsUserControl supportOptionsControl;
        private GroupBox groupBox1;

        /// <summary>
        /// Disposes the container that owns the image list and tool tip; the base call then
        /// disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplateProjectOpenForm));
            label3 = new Label();
            TemplateProjectPathControl = new ExtendedComboBox();
            TemplateProjectsControl = new ExtendedListViewControl();
            columnHeader1 = new ColumnHeader();
            ListViewImageList = new ImageList(components);
            CmdOK = new Button();
            CmdCancel = new Button();
            label2 = new Label();
            label1 = new Label();
            CmdHelp = new Button();
            pictureBox1 = new PictureBox();
            CmdBrowse = new Button();
            toolTip1 = new ToolTip(components);
            supportOptionsControl = new SupportOptionsUserControl();
            groupBox1 = new GroupBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label3
            // 
            label3.AccessibleDescription = null;
            label3.AccessibleName = null;
            resources.ApplyResources(label3, "label3");
            label3.Font = null;
            label3.Name = "label3";
            toolTip1.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // 
            // TemplateProjectPathControl
            // 
            TemplateProjectPathControl.AccessibleDescription = null;
            TemplateProjectPathControl.AccessibleName = null;
            resources.ApplyResources(TemplateProjectPathControl, "TemplateProjectPathControl");
            TemplateProjectPathControl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            TemplateProjectPathControl.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            TemplateProjectPathControl.BackgroundImage = null;
            TemplateProjectPathControl.ControlValue = "";
            TemplateProjectPathControl.Font = null;
            TemplateProjectPathControl.Name = "TemplateProjectPathControl";
            toolTip1.SetToolTip(TemplateProjectPathControl, resources.GetString("TemplateProjectPathControl.ToolTip"));
            TemplateProjectPathControl.SelectedIndexChanged += TemplateProjectPathControl_SelectedIndexChanged;
            TemplateProjectPathControl.Leave += TemplateProjectPathControl_Leave;
            TemplateProjectPathControl.Enter += TemplateProjectPathControl_Enter;
            TemplateProjectPathControl.TextUpdate += TemplateProjectPathControl_TextUpdate;
            // 
            // TemplateProjectsControl
            // 
            TemplateProjectsControl.AccessibleDescription = null;
            TemplateProjectsControl.AccessibleName = null;
            resources.ApplyResources(TemplateProjectsControl, "TemplateProjectsControl");
            TemplateProjectsControl.AutoCheckSelected = true;
            TemplateProjectsControl.BackgroundImage = null;
            TemplateProjectsControl.Columns.AddRange(new ColumnHeader[] {columnHeader1});
            TemplateProjectsControl.Font = null;
            TemplateProjectsControl.FullRowSelect = true;
            TemplateProjectsControl.HeaderStyle = ColumnHeaderStyle.None;
            TemplateProjectsControl.HideSelection = false;
            TemplateProjectsControl.Name = "TemplateProjectsControl";
            TemplateProjectsControl.SmallImageList = ListViewImageList;
            toolTip1.SetToolTip(TemplateProjectsControl, resources.GetString("TemplateProjectsControl.ToolTip"));
            TemplateProjectsControl.UseCompatibleStateImageBehavior = false;
            TemplateProjectsControl.UseTriStateCheckBoxes = false;
            TemplateProjectsControl.View = View.Details;
            TemplateProjectsControl.SelectedIndexChanged += TemplateProjectsControl_SelectedIndexChanged;
            TemplateProjectsControl.SizeChanged += TemplateProjectsControl_SizeChanged;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // ListViewImageList
            // 
            ListViewImageList.ImageStream = (ImageListStreamer)resources.GetObject("ListViewImageList.ImageStream");
            ListViewImageList.TransparentColor = Color.Transparent;
            ListViewImageList.Images.SetKeyName(0, "gear.png");
            // 
            // CmdOK
            // 
            CmdOK.AccessibleDescription = null;
            CmdOK.AccessibleName = null;
            resources.ApplyResources(CmdOK, "CmdOK");
            CmdOK.BackgroundImage = null;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.Font = null;
            CmdOK.Name = "CmdOK";
            toolTip1.SetToolTip(CmdOK, resources.GetString("CmdOK.ToolTip"));
            CmdOK.Click += cmdOK_Click;
            // 
            // CmdCancel
            // 
            CmdCancel.AccessibleDescription = null;
            CmdCancel.AccessibleName = null;
            resources.ApplyResources(CmdCancel, "CmdCancel");
            CmdCancel.BackgroundImage = null;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.Font = null;
            CmdCancel.Name = "CmdCancel";
            toolTip1.SetToolTip(CmdCancel, resources.GetString("CmdCancel.ToolTip"));
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            toolTip1.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            toolTip1.SetToolTip(label1, resources.GetString("label1.ToolTip"));
            // 
            // CmdHelp
            // 
            CmdHelp.AccessibleDescription = null;
            CmdHelp.AccessibleName = null;
            resources.ApplyResources(CmdHelp, "CmdHelp");
            CmdHelp.BackgroundImage = null;
            CmdHelp.Font = null;
            CmdHelp.Name = "CmdHelp";
            toolTip1.SetToolTip(CmdHelp, resources.GetString("CmdHelp.ToolTip"));
            CmdHelp.Click += cmdHelp_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.AccessibleDescription = null;
            pictureBox1.AccessibleName = null;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BackgroundImage = null;
            pictureBox1.Font = null;
            pictureBox1.ImageLocation = null;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            toolTip1.SetToolTip(pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // CmdBrowse
            // 
            CmdBrowse.AccessibleDescription = null;
            CmdBrowse.AccessibleName = null;
            resources.ApplyResources(CmdBrowse, "CmdBrowse");
            CmdBrowse.BackgroundImage = null;
            CmdBrowse.Font = null;
            CmdBrowse.Name = "CmdBrowse";
            toolTip1.SetToolTip(CmdBrowse, resources.GetString("CmdBrowse.ToolTip"));
            CmdBrowse.Click += cmdBrowse_Click;
            // 
            // supportOptionsControl
            // 
            supportOptionsControl.AccessibleDescription = null;
            supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
            supportOptionsControl.BackgroundImage = null;
            supportOptionsControl.Font = null;
            supportOptionsControl.MaximumSize = new Size(142, 17);
            supportOptionsControl.MinimumSize = new Size(142, 17);
            supportOptionsControl.Name = "supportOptionsControl";
            supportOptionsControl.TabStop = false;
            toolTip1.SetToolTip(supportOptionsControl, resources.GetString("supportOptionsControl.ToolTip"));
            // 
            // groupBox1
            // 
            groupBox1.AccessibleDescription = null;
            groupBox1.AccessibleName = null;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(pictureBox1);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(TemplateProjectsControl);
            groupBox1.Controls.Add(TemplateProjectPathControl);
            groupBox1.Controls.Add(CmdBrowse);
            groupBox1.Controls.Add(label2);
            groupBox1.Font = null;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            toolTip1.SetToolTip(groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // TemplateProjectOpenForm
            // 
            AcceptButton = CmdOK;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = null;
            CancelButton = CmdCancel;
            Controls.Add(groupBox1);
            Controls.Add(supportOptionsControl);
            Controls.Add(label3);
            Controls.Add(CmdOK);
            Controls.Add(CmdCancel);
            Controls.Add(CmdHelp);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TemplateProjectOpenForm";
            ShowInTaskbar = false;
            toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            Load += TemplateProjectOpenForm_Load;
            FormClosing += TemplateProjectOpenForm_FormClosing;
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region fields

        /// <summary>
        /// Set by the caller before showing, searched as a second location when the list is filled,
        /// and replaced with the box text when OK is clicked.
        /// </summary>
        private FileOrDirectoryInfo templateFileOrFolderPath;
        /// <summary>
        /// Set by Initialize; a null or missing folder is skipped when filling the list.
        /// </summary>
        private DirectoryInfo _baseFolder;

        #endregion fields

        #region constructor

        public TemplateProjectOpenForm()
        {
            InitializeComponent();
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// Must run before the form loads, since Load fills the list only once.
        /// </summary>
        public void Initialize(DirectoryInfo baseFolder)
        {
            _baseFolder = baseFolder;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Builds a FileOrDirectoryInfo from the current text on every call, so OK follows
            // whatever was typed, picked from the list or browsed.
            CmdOK.Enabled = TemplateProjectsManager.IsValidTemplatePath(new FileOrDirectoryInfo(TemplateProjectPathControl.Text));
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            //add base folder
            if (_baseFolder != null && _baseFolder.Exists)
            {
                AddFolderToList(new FileOrDirectoryInfo(_baseFolder));
            }

            //add from config
            if (templateFileOrFolderPath != null && templateFileOrFolderPath.Directory.Exists)
            {
                AddFolderToList(templateFileOrFolderPath);
            }
        }

        public FileOrDirectoryInfo TemplateFileOrFolderPath
        {
            get { return templateFileOrFolderPath; }
            set { templateFileOrFolderPath = value; }
        }

        #endregion methods

        #region implementation

        /// <summary>
        /// Asks the current web project's template manager for the openable templates under dir and
        /// adds each one; a null result adds nothing.
        /// </summary>
        private void AddFolderToList(FileOrDirectoryInfo dir)
        {
            //get openable template projects
            List<FileOrDirectoryInfo> subProjects = ((AppHost)MainHost.Current).WebProject.TemplateProjectsManager.GetOpenableTemplatesPathList(dir);

            if (subProjects != null)
            {
                foreach (FileOrDirectoryInfo subProject in subProjects)
                {
                    AddPath(subProject);
                }
            }
        }

        /// <summary>
        /// Compares full paths, ignoring case and surrounding spaces, with each item's Tag, so a
        /// template found under both locations is listed once; for example "C:\T\A " matches
        /// "c:\t\a".
        /// </summary>
        private void AddPath(FileOrDirectoryInfo path)
        {
            bool alreadyExists = false;

            foreach (ListViewItem item in TemplateProjectsControl.Items)
            {
                string existingPath = item.Tag as string;

                if (existingPath.ToLowerInvariant().Trim() == path.FullName.ToLowerInvariant().Trim())
                {
                    alreadyExists = true;
                    break;
                }
            }

            if (!alreadyExists)
            {
                // The Tag holds the full path string that AddPath compares against and the
                // selection handler copies into the box; image 0 is the only icon in the list.
                ListViewItem newItem = new ListViewItem(TemplateProjectSettings.CalculateTemplateTitle(path)) {ImageIndex = 0, Tag = path.FullName};
                TemplateProjectsControl.Items.Add(newItem);
            }
        }

        #endregion implementation

        #region events

        #region form

        private void TemplateProjectOpenForm_Load(object sender, EventArgs e)
        {
            //restore state
            PersistanceHelper.RestoreState(this);
            this.CenterToParent();

            // Filling comes before UpdateUI so OK reflects the initial text; the resize handler
            // ignores its arguments, so calling it with nulls fits the column to the restored
            // size.
            InitiallyFillLists();
            UpdateUI();
            TemplateProjectsControl_SizeChanged(null, null);
        }

        private void TemplateProjectOpenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        #endregion form

        #region buttons

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the dialog, and the trimmed text becomes the result
            // read through TemplateFileOrFolderPath.
            templateFileOrFolderPath = new FileOrDirectoryInfo(TemplateProjectPathControl.Text.Trim());
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            string currentPath = TemplateProjectPathControl.Text;

            //get intial path
            if (string.IsNullOrEmpty(currentPath.Trim()))
                currentPath = ((AppHost)MainHost.Current).ProjectsFolder.FullName;

            //show dialog
            SelectTemplateProjectHelper form = new SelectTemplateProjectHelper(this, currentPath);

            if (form.ShowDialog() == DialogResult.OK)
            {
                TemplateProjectPathControl.Text = form.FolderPath;
                // Setting Text from code does not raise TextUpdate, so the OK state is refreshed
                // here.
                UpdateUI();
            }
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        #endregion buttons

        #region TemplateProjectPathControl

        /// <summary>
        /// All four path-box events lead to UpdateUI so OK stays in step with the text however it
        /// changes.
        /// </summary>
        private void TemplateProjectPathControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void TemplateProjectPathControl_TextUpdate(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void TemplateProjectPathControl_Enter(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void TemplateProjectPathControl_Leave(object sender, EventArgs e)
        {
            UpdateUI();
        }

        #endregion TemplateProjectPathControl

        #region TemplateProjectsControl

        private void TemplateProjectsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected the box text is left unchanged.
            if (TemplateProjectsControl.SelectedItems.Count > 0)
            {
                TemplateProjectPathControl.Text = (TemplateProjectsControl.SelectedItems[0].Tag as string);
            }

            UpdateUI();
        }

        private void TemplateProjectsControl_SizeChanged(object sender, EventArgs e)
        {
            // The single ratio of 0.99 lets the one column take nearly the whole list width.
            FormHelper.ResizeListViewColumns(TemplateProjectsControl, new double[] {0.99});
        }

        #endregion TemplateProjectsControl

        #endregion events
    }
}
