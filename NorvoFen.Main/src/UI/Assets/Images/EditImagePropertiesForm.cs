/*
 * Edits one WebImageAsset in a modal dialog. On Load it restores saved window state, fills the
 * category list, copies the asset into the controls and sets the menu states. OK copies the
 * controls back into the asset and validates it. The info page fills in lazily through
 * InitializeTab: it checks which source and import paths exist on disk, shows IDs, dates and
 * render and publish status, and stores the existence checks in four flags. UpdateUI reads those
 * flags each time a path context menu opens.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MessageBoxExLib;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.DynamicSettings;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Publishing;
using NorvoFen.RuntimeBusinessLogic.Code.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI.Extended;
using Host = NorvoFen.Main.Code.AppHost.Host;

#endregion

namespace NorvoFen.Main.UI.Assets.Images
{
    public class EditImagePropertiesForm : FormBase
    {
        /// <summary>
        /// Must be assigned through ImageAsset before the form loads, because Load and every fill
        /// method dereference it without a null check.
        /// </summary>
        private WebImageAsset _imageAsset;

        /// <summary>
        /// These stay false until the info page is initialized, so until then UpdateUI keeps all
        /// four open menu items disabled.
        /// </summary>
        private bool _sourceFilePathDirectoryExists;
        private bool _sourceFilePathExists;
        private bool _importOriginFilePathDirectoryExists;
        private bool _importOriginFilePathExists;


        public EditImagePropertiesForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Items are appended, never cleared, so this runs once from Load; a second call would list
        /// every category twice.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            categoryComboBox.Items.AddRange(
                Host.Current.WebProject.AssetManager.GetAllDistinctUICategoryNames(AssetType.Image));
        }


        /// <summary>
        /// The read-only ID and source file name boxes are not copied back, so only the editable
        /// fields reach the asset.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _imageAsset.Name = nameTextBox.Text;
            _imageAsset.Description = descriptionTextBox.Text;
            _imageAsset.ObjectID = objectIDTextBox.Text;
            _imageAsset.IsNotDeletable = protectImageCheckBox.Checked;
            _imageAsset.VisualOutputFileName = outputFileNameTextBox.Text;
            _imageAsset.UICategoryName = categoryComboBox.Text;

            // A blank object ID, for example after the user clears the box, is replaced by a
            // generated one; this runs after the text is copied, so a typed ID is kept.
            if (string.IsNullOrEmpty(_imageAsset.ObjectID))
            {
                _imageAsset.ObjectID = Host.Current.WebProject.AssetManager.GenerateAssetObjectID(_imageAsset);
            }
        }

        /// <summary>
        /// The attributes editor gets the asset object itself rather than a copy of its values.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            nameTextBox.Text = _imageAsset.Name;
            descriptionTextBox.Text = _imageAsset.Description;
            objectIDTextBox.Text = _imageAsset.ObjectID;

            outputFileNameTextBox.Text = _imageAsset.VisualOutputFileName;

            idTextBox.Text = _imageAsset.ID.ToString();
            protectImageCheckBox.Checked = _imageAsset.IsNotDeletable;
            fileNameTextBox.Text = _imageAsset.SourceFileName;

            categoryComboBox.Text = _imageAsset.UICategoryName;

            dynamicSettingsEditControl.ElementToEdit = _imageAsset;
        }

        /// <summary>
        /// The flags are not re-checked here; they hold what the file system showed when the info
        /// page was initialized, so a file deleted afterwards still leaves its item enabled.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            openSourceFolderPathToolStripMenuItem.Enabled = _sourceFilePathDirectoryExists;
            openSourceFilePathToolStripMenuItem.Enabled = _sourceFilePathExists;

            openImportedFromFolderPathToolStripMenuItem.Enabled = _importOriginFilePathDirectoryExists;
            openImportedFromFilePathToolStripMenuItem.Enabled = _importOriginFilePathExists;
        }

        public WebImageAsset ImageAsset
        {
            get { return _imageAsset; }
            set { _imageAsset = value; }
        }


        /// <summary>
        /// Lists are filled before the item so the combo box already holds its choices when its
        /// text is set, and UpdateUI runs last because it reads the flags.
        /// </summary>
        private void ImageEditForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);

            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            UpdateUI();
        }


        private void ImagePropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }


        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form would close after this handler; setting
        /// None on a ValidationException keeps it open, and the exception is then rethrown
        /// unchanged. The asset has already been changed by FillControlsToItem when validation
        /// fails.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();

                ImageAsset.Validate();
            }
            catch (ValidationException)
            {
                DialogResult = DialogResult.None;
                throw;
            }
        }


        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        /// <summary>
        /// Acts only for the info page; the other pages need no lazy setup. The disk checks and the
        /// two file-operation managers run under a wait cursor.
        /// </summary>
        private void tabControl1_InitializeTab(object sender, InitializeTabEventArgs e)
        {
            if (e.SelectedTabPage == tabPage2)
            {
                using (new WaitCursor(this))
                {
                    FileInfo sourceFilePath = _imageAsset.SourceFilePath;
                    FileInfo importedFromFilePath = _imageAsset.LastImportedFilePath;

                    // FileInfo.Directory is null for a path without a parent, such as a drive
                    // root, so the null test comes before Exists.
                    _sourceFilePathDirectoryExists = sourceFilePath.Directory != null &&
                                                     sourceFilePath.Directory.Exists;
                    _sourceFilePathExists = sourceFilePath.Exists;

                    _importOriginFilePathDirectoryExists = importedFromFilePath.Directory != null &&
                                                           importedFromFilePath.Directory.Exists;
                    _importOriginFilePathExists = importedFromFilePath.Exists;

                    itemIDLabel.Text = _imageAsset.ID.ToString();
                    itemUniqueIDLabel.Text = _imageAsset.UniqueID.ToString();
                    createdAtLabel.Text = ProducerStringHelper.FormatDateAndTime(_imageAsset.CreateDate);
                    modifiedAtLabel.Text = ProducerStringHelper.FormatDateAndTime(_imageAsset.ModifyDate);

                    // Both managers target the Live version and are disposed right after their
                    // single IsDirty query; label8 shows the render result and label14 the publish
                    // result.
                    using (var fileOperationManager = new RenderFileOperationManager(Host.Current.WebProject,
                        VersioningVersion.Live))
                    {
                        label8.Text = fileOperationManager.IsDirty(_imageAsset)
                            ? Resources.Str_Yes
                            : Resources.Str_No;
                    }

                    using (
                        var fileOperationManager = new PublishFileOperationManager(Host.Current.WebProject,
                            VersioningVersion.Live))
                    {
                        label14.Text = fileOperationManager.IsDirty(_imageAsset) ? Resources.Str_Yes : Resources.Str_No;
                    }

                    sourcePathTextBox.Text = _imageAsset.SourceFilePath.FullName;
                    importedFromPathTextBox.Text = _imageAsset.LastImportedFilePath.FullName;

                    // A missing file is shown in red on the control background, while existing
                    // paths keep the default read-only look.
                    if (!_sourceFilePathExists)
                    {
                        sourcePathTextBox.BackColor = SystemColors.Control;
                        sourcePathTextBox.ForeColor = Color.Red;
                    }
                    if (!_importOriginFilePathExists)
                    {
                        importedFromPathTextBox.BackColor = SystemColors.Control;
                        importedFromPathTextBox.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// ShellExecute hands the full path to the host, which opens it; this item is enabled only
        /// when the file existed at the last check.
        /// </summary>
        private void openSourceFilePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.ShellExecute(_imageAsset.SourceFilePath.FullName);
        }

        /// <summary>
        /// Directory is dereferenced without a check; the item is enabled only if Directory was
        /// non-null and existed when the flags were computed.
        /// </summary>
        private void openSourceFolderPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.ShellExecute(_imageAsset.SourceFilePath.Directory.FullName);
        }

        private void openImportedFromFilePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.ShellExecute(_imageAsset.LastImportedFilePath.FullName);
        }

        private void openImportedFromFolderPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.ShellExecute(_imageAsset.LastImportedFilePath.Directory.FullName);
        }


        /// <summary>
        /// Refreshes the enabled state right before the menu appears, which matters because the
        /// flags may have been set after Load called UpdateUI.
        /// </summary>
        private void sourcePathContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// A left click shows the button's context menu at its bottom-left corner, since the Point
        /// is in button coordinates; right-clicking shows the same menu through ContextMenuStrip.
        /// </summary>
        private void buttonSourcePath_Click(object sender, EventArgs e)
        {
            var button = (Button) sender;
            button.ContextMenuStrip.Show(button, new Point(0, button.Height));
        }

        /// <summary>
        /// Uses the same sender-based code as the source path button, so it works for any button
        /// that has a ContextMenuStrip.
        /// </summary>
        private void buttonImportedFromPath_Click(object sender, EventArgs e)
        {
            var button = (Button) sender;
            button.ContextMenuStrip.Show(button, new Point(0, button.Height));
        }

        private void importedFromPathContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// components owns the two context menus and the image list created with it, so disposing
        /// it frees them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources, so
        /// the layout is edited there rather than in this code. The three tab icons are keyed by
        /// index in imageList1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(EditImagePropertiesForm));
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonHelp = new Button();
            label1 = new Label();
            nameTextBox = new TextBox();
            label2 = new Label();
            descriptionTextBox = new TextBox();
            groupBox1 = new GroupBox();
            outputFileNameTextBox = new TextBox();
            label7 = new Label();
            pictureBox2 = new PictureBox();
            idTextBox = new TextBox();
            label5 = new Label();
            protectImageCheckBox = new CheckBox();
            fileNameTextBox = new TextBox();
            label4 = new Label();
            label3 = new Label();
            objectIDTextBox = new TextBox();
            groupBox2 = new GroupBox();
            categoryComboBox = new ComboBox();
            label13 = new Label();
            pictureBox1 = new PictureBox();
            tabControl1 = new ExtendedTabControl();
            tabPage1 = new TabPage();
            attributesTabPage = new TabPage();
            groupBox3 = new GroupBox();
            pictureBox4 = new PictureBox();
            dynamicSettingsEditControl = new DynamicSettingsEditUserControl();
            tabPage2 = new TabPage();
            groupBox4 = new GroupBox();
            pictureBox5 = new PictureBox();
            importedFromPathTextBox = new TextBox();
            modifiedAtLabel = new Label();
            buttonImportedFromPath = new Button();
            importedFromPathContextMenuStrip = new ContextMenuStrip(components);
            openImportedFromFilePathToolStripMenuItem = new ToolStripMenuItem();
            openImportedFromFolderPathToolStripMenuItem = new ToolStripMenuItem();
            label12 = new Label();
            sourcePathTextBox = new TextBox();
            label14 = new Label();
            label18 = new Label();
            label8 = new Label();
            buttonSourcePath = new Button();
            sourcePathContextMenuStrip = new ContextMenuStrip(components);
            openSourceFilePathToolStripMenuItem = new ToolStripMenuItem();
            openSourceFolderPathToolStripMenuItem = new ToolStripMenuItem();
            label9 = new Label();
            label17 = new Label();
            label6 = new Label();
            itemUniqueIDLabel = new Label();
            label15 = new Label();
            itemIDLabel = new Label();
            label10 = new Label();
            createdAtLabel = new Label();
            label11 = new Label();
            imageList1 = new ImageList(components);
            supportOptionsControl = new SupportOptionsUserControl();
            groupBox1.SuspendLayout();
            ((ISupportInitialize) pictureBox2).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize) pictureBox1).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            attributesTabPage.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize) pictureBox4).BeginInit();
            tabPage2.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize) pictureBox5).BeginInit();
            importedFromPathContextMenuStrip.SuspendLayout();
            sourcePathContextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(nameTextBox, "nameTextBox");
            nameTextBox.Name = "nameTextBox";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(descriptionTextBox, "descriptionTextBox");
            descriptionTextBox.Name = "descriptionTextBox";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(outputFileNameTextBox);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(pictureBox2);
            groupBox1.Controls.Add(idTextBox);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(protectImageCheckBox);
            groupBox1.Controls.Add(fileNameTextBox);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(objectIDTextBox);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // outputFileNameTextBox
            // 
            resources.ApplyResources(outputFileNameTextBox, "outputFileNameTextBox");
            outputFileNameTextBox.Name = "outputFileNameTextBox";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // idTextBox
            // 
            resources.ApplyResources(idTextBox, "idTextBox");
            idTextBox.Name = "idTextBox";
            idTextBox.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // protectImageCheckBox
            // 
            resources.ApplyResources(protectImageCheckBox, "protectImageCheckBox");
            protectImageCheckBox.Name = "protectImageCheckBox";
            protectImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileNameTextBox
            // 
            resources.ApplyResources(fileNameTextBox, "fileNameTextBox");
            fileNameTextBox.Name = "fileNameTextBox";
            fileNameTextBox.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // objectIDTextBox
            // 
            resources.ApplyResources(objectIDTextBox, "objectIDTextBox");
            objectIDTextBox.Name = "objectIDTextBox";
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(categoryComboBox);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(pictureBox1);
            groupBox2.Controls.Add(descriptionTextBox);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(nameTextBox);
            groupBox2.Controls.Add(label2);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // categoryComboBox
            // 
            resources.ApplyResources(categoryComboBox, "categoryComboBox");
            categoryComboBox.FormattingEnabled = true;
            categoryComboBox.Name = "categoryComboBox";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(attributesTabPage);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.ImageList = imageList1;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.TabStop = false;
            tabControl1.InitializeTab += tabControl1_InitializeTab;
            // 
            // tabPage1
            // 
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // attributesTabPage
            // 
            resources.ApplyResources(attributesTabPage, "attributesTabPage");
            attributesTabPage.Controls.Add(groupBox3);
            attributesTabPage.Name = "attributesTabPage";
            attributesTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(pictureBox4);
            groupBox3.Controls.Add(dynamicSettingsEditControl);
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(pictureBox4, "pictureBox4");
            pictureBox4.Name = "pictureBox4";
            pictureBox4.TabStop = false;
            // 
            // dynamicSettingsEditControl
            // 
            resources.ApplyResources(dynamicSettingsEditControl, "dynamicSettingsEditControl");
            dynamicSettingsEditControl.ElementToEdit = null;
            dynamicSettingsEditControl.MinimumSize = new Size(291, 271);
            dynamicSettingsEditControl.Name = "dynamicSettingsEditControl";
            // 
            // tabPage2
            // 
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Controls.Add(groupBox4);
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Controls.Add(pictureBox5);
            groupBox4.Controls.Add(importedFromPathTextBox);
            groupBox4.Controls.Add(modifiedAtLabel);
            groupBox4.Controls.Add(buttonImportedFromPath);
            groupBox4.Controls.Add(label12);
            groupBox4.Controls.Add(sourcePathTextBox);
            groupBox4.Controls.Add(label14);
            groupBox4.Controls.Add(label18);
            groupBox4.Controls.Add(label8);
            groupBox4.Controls.Add(buttonSourcePath);
            groupBox4.Controls.Add(label9);
            groupBox4.Controls.Add(label17);
            groupBox4.Controls.Add(label6);
            groupBox4.Controls.Add(itemUniqueIDLabel);
            groupBox4.Controls.Add(label15);
            groupBox4.Controls.Add(itemIDLabel);
            groupBox4.Controls.Add(label10);
            groupBox4.Controls.Add(createdAtLabel);
            groupBox4.Controls.Add(label11);
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(pictureBox5, "pictureBox5");
            pictureBox5.Name = "pictureBox5";
            pictureBox5.TabStop = false;
            // 
            // importedFromPathTextBox
            // 
            resources.ApplyResources(importedFromPathTextBox, "importedFromPathTextBox");
            importedFromPathTextBox.Name = "importedFromPathTextBox";
            importedFromPathTextBox.ReadOnly = true;
            // 
            // modifiedAtLabel
            // 
            resources.ApplyResources(modifiedAtLabel, "modifiedAtLabel");
            modifiedAtLabel.Name = "modifiedAtLabel";
            // 
            // buttonImportedFromPath
            // 
            resources.ApplyResources(buttonImportedFromPath, "buttonImportedFromPath");
            buttonImportedFromPath.ContextMenuStrip = importedFromPathContextMenuStrip;
            buttonImportedFromPath.Name = "buttonImportedFromPath";
            buttonImportedFromPath.UseVisualStyleBackColor = true;
            buttonImportedFromPath.Click += buttonImportedFromPath_Click;
            // 
            // importedFromPathContextMenuStrip
            // 
            resources.ApplyResources(importedFromPathContextMenuStrip, "importedFromPathContextMenuStrip");
            importedFromPathContextMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    openImportedFromFilePathToolStripMenuItem,
                    openImportedFromFolderPathToolStripMenuItem
                });
            importedFromPathContextMenuStrip.Name = "editorImagesContextMenuStrip";
            importedFromPathContextMenuStrip.Opening += importedFromPathContextMenuStrip_Opening;
            // 
            // openImportedFromFilePathToolStripMenuItem
            // 
            resources.ApplyResources(openImportedFromFilePathToolStripMenuItem,
                "openImportedFromFilePathToolStripMenuItem");
            openImportedFromFilePathToolStripMenuItem.Name = "openImportedFromFilePathToolStripMenuItem";
            openImportedFromFilePathToolStripMenuItem.Click += openImportedFromFilePathToolStripMenuItem_Click;
            // 
            // openImportedFromFolderPathToolStripMenuItem
            // 
            resources.ApplyResources(openImportedFromFolderPathToolStripMenuItem,
                "openImportedFromFolderPathToolStripMenuItem");
            openImportedFromFolderPathToolStripMenuItem.Name = "openImportedFromFolderPathToolStripMenuItem";
            openImportedFromFolderPathToolStripMenuItem.Click += openImportedFromFolderPathToolStripMenuItem_Click;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // sourcePathTextBox
            // 
            resources.ApplyResources(sourcePathTextBox, "sourcePathTextBox");
            sourcePathTextBox.Name = "sourcePathTextBox";
            sourcePathTextBox.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // buttonSourcePath
            // 
            resources.ApplyResources(buttonSourcePath, "buttonSourcePath");
            buttonSourcePath.ContextMenuStrip = sourcePathContextMenuStrip;
            buttonSourcePath.Name = "buttonSourcePath";
            buttonSourcePath.UseVisualStyleBackColor = true;
            buttonSourcePath.Click += buttonSourcePath_Click;
            // 
            // sourcePathContextMenuStrip
            // 
            resources.ApplyResources(sourcePathContextMenuStrip, "sourcePathContextMenuStrip");
            sourcePathContextMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    openSourceFilePathToolStripMenuItem,
                    openSourceFolderPathToolStripMenuItem
                });
            sourcePathContextMenuStrip.Name = "editorImagesContextMenuStrip";
            sourcePathContextMenuStrip.Opening += sourcePathContextMenuStrip_Opening;
            // 
            // openSourceFilePathToolStripMenuItem
            // 
            resources.ApplyResources(openSourceFilePathToolStripMenuItem, "openSourceFilePathToolStripMenuItem");
            openSourceFilePathToolStripMenuItem.Name = "openSourceFilePathToolStripMenuItem";
            openSourceFilePathToolStripMenuItem.Click += openSourceFilePathToolStripMenuItem_Click;
            // 
            // openSourceFolderPathToolStripMenuItem
            // 
            resources.ApplyResources(openSourceFolderPathToolStripMenuItem, "openSourceFolderPathToolStripMenuItem");
            openSourceFolderPathToolStripMenuItem.Name = "openSourceFolderPathToolStripMenuItem";
            openSourceFolderPathToolStripMenuItem.Click += openSourceFolderPathToolStripMenuItem_Click;
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // itemUniqueIDLabel
            // 
            resources.ApplyResources(itemUniqueIDLabel, "itemUniqueIDLabel");
            itemUniqueIDLabel.Name = "itemUniqueIDLabel";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // itemIDLabel
            // 
            resources.ApplyResources(itemIDLabel, "itemIDLabel");
            itemIDLabel.Name = "itemIDLabel";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // createdAtLabel
            // 
            resources.ApplyResources(createdAtLabel, "createdAtLabel");
            createdAtLabel.Name = "createdAtLabel";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "information.png");
            imageList1.Images.SetKeyName(1, "photo_landscape2.png");
            imageList1.Images.SetKeyName(2, "bookmarks.png");
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
            supportOptionsControl.MaximumSize = new Size(142, 17);
            supportOptionsControl.MinimumSize = new Size(142, 17);
            supportOptionsControl.Name = "supportOptionsControl";
            supportOptionsControl.TabStop = false;
            // 
            // EditImagePropertiesForm
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            Controls.Add(tabControl1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(buttonHelp);
            Controls.Add(supportOptionsControl);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditImagePropertiesForm";
            ShowInTaskbar = false;
            Load += ImageEditForm_Load;
            FormClosing += ImagePropertiesForm_FormClosing;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize) pictureBox2).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize) pictureBox1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            attributesTabPage.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize) pictureBox4).EndInit();
            tabPage2.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize) pictureBox5).EndInit();
            importedFromPathContextMenuStrip.ResumeLayout(false);
            sourcePathContextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// All these fields are created in InitializeComponent, so none of them may be used before
        /// the constructor has run it.
        /// </summary>
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private Label label1;
        private TextBox nameTextBox;
        private Label label2;
        private TextBox descriptionTextBox;
        private GroupBox groupBox1;
        private CheckBox protectImageCheckBox;
        private TextBox fileNameTextBox;
        private Label label4;
        private Label label3;
        private TextBox objectIDTextBox;
        private TextBox idTextBox;
        private Label label5;
        private PictureBox pictureBox2;
        private GroupBox groupBox2;
        private PictureBox pictureBox1;
        private TextBox outputFileNameTextBox;
        private Label label7;
        private ExtendedTabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ImageList imageList1;
        private GroupBox groupBox4;
        private PictureBox pictureBox5;
        private Label modifiedAtLabel;
        private Label label12;
        private Label itemIDLabel;
        private Label label10;
        private Label createdAtLabel;
        private Label label11;
        private Label label8;
        private Label label6;
        private Label label14;
        private Label label9;
        private SupportOptionsUserControl supportOptionsControl;
        private TextBox importedFromPathTextBox;
        private Button buttonImportedFromPath;
        private ContextMenuStrip importedFromPathContextMenuStrip;
        private ToolStripMenuItem openImportedFromFilePathToolStripMenuItem;
        private ToolStripMenuItem openImportedFromFolderPathToolStripMenuItem;
        private TextBox sourcePathTextBox;
        private Label label18;
        private Button buttonSourcePath;
        private ContextMenuStrip sourcePathContextMenuStrip;
        private ToolStripMenuItem openSourceFilePathToolStripMenuItem;
        private ToolStripMenuItem openSourceFolderPathToolStripMenuItem;
        private Label label17;
        private TabPage attributesTabPage;
        private DynamicSettingsEditUserControl dynamicSettingsEditControl;
        private ComboBox categoryComboBox;
        private Label label13;
        private Label itemUniqueIDLabel;
        private Label label15;
        private GroupBox groupBox3;
        private PictureBox pictureBox4;
    }
}
