using NorvoFen.Main.UI.Attributes;
namespace NorvoFen.Main.UI.Web.Settings
{
    partial class WebSettingsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingsForm));
            this.CmdCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new NorvoFen.RuntimeGui.UI.Extended.ExtendedTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.manageOnlineLinkLabel = new System.Windows.Forms.LinkLabel();
            this.buttonResetOnlineModulesSettings = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.onlineModulesUserNameTextBox = new System.Windows.Forms.TextBox();
            this.onlineModulesPasswordTextBox = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonConfigureExtraMenu = new System.Windows.Forms.Button();
            this.buttonFurtherWebsiteSettings = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.wwwAddressTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonFtpConfiguration = new NorvoFen.RuntimeGui.Code.SplitButton();
            this.ftpConfigurationContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.newConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ftpIssuesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ftpServerConfigurationComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rssGenerationComboBox = new System.Windows.Forms.ComboBox();
            this.rssFeedInfoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.singleUserModeCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonEditWorkflow = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.autoLoginUserCheckBox = new System.Windows.Forms.CheckBox();
            this.useWorkflowCheckBox = new System.Windows.Forms.CheckBox();
            this.autoLoginUserComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.buttonConfigureAdvancedOptions = new System.Windows.Forms.Button();
            this.enableChangeLogCheckBox = new System.Windows.Forms.CheckBox();
            this.cleanupArticleTextsHtml = new System.Windows.Forms.CheckBox();
            this.makeArticlesXhtmlConformCheckBox = new System.Windows.Forms.CheckBox();
            this.spellCheckArticlesOnCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.buttonRemoveTemplate = new System.Windows.Forms.Button();
            this.templateLinksListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.templatesImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonEditTemplate = new System.Windows.Forms.Button();
            this.buttonNewTemplate = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.webProjectBaseFolderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.LocalPreviewCmdLineContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonBrowseImageAssetEditor = new System.Windows.Forms.Button();
            this.outputBaseFolderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.webProjectBaseFolderTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.outputBaseFolderTextBox = new System.Windows.Forms.TextBox();
            this.localPreviewCommandLineComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.logFileGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonSelectLogFile = new System.Windows.Forms.Button();
            this.logFileContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.browseLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.maximumLogFileSizeKBControl = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.writeProtocolFileCheckBox = new System.Windows.Forms.CheckBox();
            this.logFilePathComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.globalAttributesControl = new NorvoFen.Main.UI.Attributes.AttributesEditUserControl();
            this.tabControlImageList = new System.Windows.Forms.ImageList(this.components);
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.ftpConfigurationContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.webProjectBaseFolderContextMenuStrip.SuspendLayout();
            this.LocalPreviewCmdLineContextMenuStrip.SuspendLayout();
            this.outputBaseFolderContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.logFileGroupBox.SuspendLayout();
            this.logFileContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumLogFileSizeKBControl)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Font = null;
            this.tabControl1.ImageList = this.tabControlImageList;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.manageOnlineLinkLabel);
            this.groupBox3.Controls.Add(this.buttonResetOnlineModulesSettings);
            this.groupBox3.Controls.Add(this.pictureBox4);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.onlineModulesUserNameTextBox);
            this.groupBox3.Controls.Add(this.onlineModulesPasswordTextBox);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // manageOnlineLinkLabel
            // 
            this.manageOnlineLinkLabel.AccessibleDescription = null;
            this.manageOnlineLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.manageOnlineLinkLabel, "manageOnlineLinkLabel");
            this.manageOnlineLinkLabel.Font = null;
            this.manageOnlineLinkLabel.Name = "manageOnlineLinkLabel";
            this.manageOnlineLinkLabel.TabStop = true;
            this.manageOnlineLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manageOnlineLinkLabel_LinkClicked);
            // 
            // buttonResetOnlineModulesSettings
            // 
            this.buttonResetOnlineModulesSettings.AccessibleDescription = null;
            this.buttonResetOnlineModulesSettings.AccessibleName = null;
            resources.ApplyResources(this.buttonResetOnlineModulesSettings, "buttonResetOnlineModulesSettings");
            this.buttonResetOnlineModulesSettings.BackgroundImage = null;
            this.buttonResetOnlineModulesSettings.Font = null;
            this.buttonResetOnlineModulesSettings.Name = "buttonResetOnlineModulesSettings";
            this.buttonResetOnlineModulesSettings.UseVisualStyleBackColor = true;
            this.buttonResetOnlineModulesSettings.Click += new System.EventHandler(this.buttonResetOnlineModulesSettings_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // onlineModulesUserNameTextBox
            // 
            this.onlineModulesUserNameTextBox.AccessibleDescription = null;
            this.onlineModulesUserNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.onlineModulesUserNameTextBox, "onlineModulesUserNameTextBox");
            this.onlineModulesUserNameTextBox.BackgroundImage = null;
            this.onlineModulesUserNameTextBox.Font = null;
            this.onlineModulesUserNameTextBox.Name = "onlineModulesUserNameTextBox";
            this.onlineModulesUserNameTextBox.TextChanged += new System.EventHandler(this.onlineModulesUserNameTextBox_TextChanged);
            // 
            // onlineModulesPasswordTextBox
            // 
            this.onlineModulesPasswordTextBox.AccessibleDescription = null;
            this.onlineModulesPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.onlineModulesPasswordTextBox, "onlineModulesPasswordTextBox");
            this.onlineModulesPasswordTextBox.BackgroundImage = null;
            this.onlineModulesPasswordTextBox.Font = null;
            this.onlineModulesPasswordTextBox.Name = "onlineModulesPasswordTextBox";
            this.onlineModulesPasswordTextBox.UseSystemPasswordChar = true;
            this.onlineModulesPasswordTextBox.TextChanged += new System.EventHandler(this.onlineModulesPasswordTextBox_TextChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.buttonConfigureExtraMenu);
            this.groupBox6.Controls.Add(this.buttonFurtherWebsiteSettings);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.pictureBox1);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.wwwAddressTextBox);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // buttonConfigureExtraMenu
            // 
            this.buttonConfigureExtraMenu.AccessibleDescription = null;
            this.buttonConfigureExtraMenu.AccessibleName = null;
            resources.ApplyResources(this.buttonConfigureExtraMenu, "buttonConfigureExtraMenu");
            this.buttonConfigureExtraMenu.BackgroundImage = null;
            this.buttonConfigureExtraMenu.Font = null;
            this.buttonConfigureExtraMenu.Name = "buttonConfigureExtraMenu";
            this.buttonConfigureExtraMenu.UseVisualStyleBackColor = true;
            this.buttonConfigureExtraMenu.Click += new System.EventHandler(this.buttonConfigureExtraMenu_Click);
            // 
            // buttonFurtherWebsiteSettings
            // 
            this.buttonFurtherWebsiteSettings.AccessibleDescription = null;
            this.buttonFurtherWebsiteSettings.AccessibleName = null;
            resources.ApplyResources(this.buttonFurtherWebsiteSettings, "buttonFurtherWebsiteSettings");
            this.buttonFurtherWebsiteSettings.BackgroundImage = null;
            this.buttonFurtherWebsiteSettings.Font = null;
            this.buttonFurtherWebsiteSettings.Name = "buttonFurtherWebsiteSettings";
            this.buttonFurtherWebsiteSettings.UseVisualStyleBackColor = true;
            this.buttonFurtherWebsiteSettings.Click += new System.EventHandler(this.buttonFurtherWebsiteSettings_Click);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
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
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // wwwAddressTextBox
            // 
            this.wwwAddressTextBox.AccessibleDescription = null;
            this.wwwAddressTextBox.AccessibleName = null;
            resources.ApplyResources(this.wwwAddressTextBox, "wwwAddressTextBox");
            this.wwwAddressTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.wwwAddressTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            this.wwwAddressTextBox.BackgroundImage = null;
            this.wwwAddressTextBox.Font = null;
            this.wwwAddressTextBox.Name = "wwwAddressTextBox";
            this.wwwAddressTextBox.TextChanged += new System.EventHandler(this.wwwAddressTextBox_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.buttonFtpConfiguration);
            this.groupBox2.Controls.Add(this.ftpIssuesLinkLabel);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.ftpServerConfigurationComboBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonFtpConfiguration
            // 
            this.buttonFtpConfiguration.AccessibleDescription = null;
            this.buttonFtpConfiguration.AccessibleName = null;
            resources.ApplyResources(this.buttonFtpConfiguration, "buttonFtpConfiguration");
            this.buttonFtpConfiguration.BackgroundImage = null;
            this.buttonFtpConfiguration.ContextMenuStrip = this.ftpConfigurationContextMenuStrip;
            this.buttonFtpConfiguration.Font = null;
            this.buttonFtpConfiguration.Name = "buttonFtpConfiguration";
            this.buttonFtpConfiguration.UseVisualStyleBackColor = true;
            this.buttonFtpConfiguration.ButtonClick += new System.EventHandler(this.buttonEditFtpConfiguration_Click);
            // 
            // ftpConfigurationContextMenuStrip
            // 
            this.ftpConfigurationContextMenuStrip.AccessibleDescription = null;
            this.ftpConfigurationContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.ftpConfigurationContextMenuStrip, "ftpConfigurationContextMenuStrip");
            this.ftpConfigurationContextMenuStrip.BackgroundImage = null;
            this.ftpConfigurationContextMenuStrip.Font = null;
            this.ftpConfigurationContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editConfigurationToolStripMenuItem,
            this.toolStripSeparator4,
            this.newConfigurationToolStripMenuItem,
            this.deleteConfigurationToolStripMenuItem});
            this.ftpConfigurationContextMenuStrip.Name = "ftpConfigurationContextMenuStrip";
            // 
            // editConfigurationToolStripMenuItem
            // 
            this.editConfigurationToolStripMenuItem.AccessibleDescription = null;
            this.editConfigurationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.editConfigurationToolStripMenuItem, "editConfigurationToolStripMenuItem");
            this.editConfigurationToolStripMenuItem.BackgroundImage = null;
            this.editConfigurationToolStripMenuItem.Name = "editConfigurationToolStripMenuItem";
            this.editConfigurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.editConfigurationToolStripMenuItem.Click += new System.EventHandler(this.buttonEditFtpConfiguration_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // newConfigurationToolStripMenuItem
            // 
            this.newConfigurationToolStripMenuItem.AccessibleDescription = null;
            this.newConfigurationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newConfigurationToolStripMenuItem, "newConfigurationToolStripMenuItem");
            this.newConfigurationToolStripMenuItem.BackgroundImage = null;
            this.newConfigurationToolStripMenuItem.Name = "newConfigurationToolStripMenuItem";
            this.newConfigurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newConfigurationToolStripMenuItem.Click += new System.EventHandler(this.buttonNewFtpConfiguration_Click);
            // 
            // deleteConfigurationToolStripMenuItem
            // 
            this.deleteConfigurationToolStripMenuItem.AccessibleDescription = null;
            this.deleteConfigurationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteConfigurationToolStripMenuItem, "deleteConfigurationToolStripMenuItem");
            this.deleteConfigurationToolStripMenuItem.BackgroundImage = null;
            this.deleteConfigurationToolStripMenuItem.Name = "deleteConfigurationToolStripMenuItem";
            this.deleteConfigurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteConfigurationToolStripMenuItem.Click += new System.EventHandler(this.buttonDeleteFtpConfiguration_Click);
            // 
            // ftpIssuesLinkLabel
            // 
            this.ftpIssuesLinkLabel.AccessibleDescription = null;
            this.ftpIssuesLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.ftpIssuesLinkLabel, "ftpIssuesLinkLabel");
            this.ftpIssuesLinkLabel.Font = null;
            this.ftpIssuesLinkLabel.Name = "ftpIssuesLinkLabel";
            this.ftpIssuesLinkLabel.TabStop = true;
            this.ftpIssuesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // ftpServerConfigurationComboBox
            // 
            this.ftpServerConfigurationComboBox.AccessibleDescription = null;
            this.ftpServerConfigurationComboBox.AccessibleName = null;
            resources.ApplyResources(this.ftpServerConfigurationComboBox, "ftpServerConfigurationComboBox");
            this.ftpServerConfigurationComboBox.BackgroundImage = null;
            this.ftpServerConfigurationComboBox.ControlValue = "";
            this.ftpServerConfigurationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ftpServerConfigurationComboBox.Font = null;
            this.ftpServerConfigurationComboBox.FormattingEnabled = true;
            this.ftpServerConfigurationComboBox.Name = "ftpServerConfigurationComboBox";
            this.ftpServerConfigurationComboBox.SelectedIndexChanged += new System.EventHandler(this.ftpServerConfigurationComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.rssGenerationComboBox);
            this.groupBox9.Controls.Add(this.rssFeedInfoLinkLabel);
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.pictureBox10);
            this.groupBox9.Font = null;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // rssGenerationComboBox
            // 
            this.rssGenerationComboBox.AccessibleDescription = null;
            this.rssGenerationComboBox.AccessibleName = null;
            resources.ApplyResources(this.rssGenerationComboBox, "rssGenerationComboBox");
            this.rssGenerationComboBox.BackgroundImage = null;
            this.rssGenerationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rssGenerationComboBox.Font = null;
            this.rssGenerationComboBox.FormattingEnabled = true;
            this.rssGenerationComboBox.Name = "rssGenerationComboBox";
            // 
            // rssFeedInfoLinkLabel
            // 
            this.rssFeedInfoLinkLabel.AccessibleDescription = null;
            this.rssFeedInfoLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.rssFeedInfoLinkLabel, "rssFeedInfoLinkLabel");
            this.rssFeedInfoLinkLabel.Font = null;
            this.rssFeedInfoLinkLabel.Name = "rssFeedInfoLinkLabel";
            this.rssFeedInfoLinkLabel.TabStop = true;
            this.rssFeedInfoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rssFeedInfoLinkLabel_LinkClicked);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // pictureBox10
            // 
            this.pictureBox10.AccessibleDescription = null;
            this.pictureBox10.AccessibleName = null;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.BackgroundImage = null;
            this.pictureBox10.Font = null;
            this.pictureBox10.ImageLocation = null;
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.singleUserModeCheckBox);
            this.groupBox1.Controls.Add(this.buttonEditWorkflow);
            this.groupBox1.Controls.Add(this.pictureBox6);
            this.groupBox1.Controls.Add(this.autoLoginUserCheckBox);
            this.groupBox1.Controls.Add(this.useWorkflowCheckBox);
            this.groupBox1.Controls.Add(this.autoLoginUserComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // singleUserModeCheckBox
            // 
            this.singleUserModeCheckBox.AccessibleDescription = null;
            this.singleUserModeCheckBox.AccessibleName = null;
            resources.ApplyResources(this.singleUserModeCheckBox, "singleUserModeCheckBox");
            this.singleUserModeCheckBox.BackgroundImage = null;
            this.singleUserModeCheckBox.Font = null;
            this.singleUserModeCheckBox.Name = "singleUserModeCheckBox";
            this.singleUserModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // buttonEditWorkflow
            // 
            this.buttonEditWorkflow.AccessibleDescription = null;
            this.buttonEditWorkflow.AccessibleName = null;
            resources.ApplyResources(this.buttonEditWorkflow, "buttonEditWorkflow");
            this.buttonEditWorkflow.BackgroundImage = null;
            this.buttonEditWorkflow.Font = null;
            this.buttonEditWorkflow.Name = "buttonEditWorkflow";
            this.buttonEditWorkflow.UseVisualStyleBackColor = true;
            this.buttonEditWorkflow.Click += new System.EventHandler(this.buttonEditRule_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackgroundImage = null;
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // autoLoginUserCheckBox
            // 
            this.autoLoginUserCheckBox.AccessibleDescription = null;
            this.autoLoginUserCheckBox.AccessibleName = null;
            resources.ApplyResources(this.autoLoginUserCheckBox, "autoLoginUserCheckBox");
            this.autoLoginUserCheckBox.BackgroundImage = null;
            this.autoLoginUserCheckBox.Font = null;
            this.autoLoginUserCheckBox.Name = "autoLoginUserCheckBox";
            this.autoLoginUserCheckBox.UseVisualStyleBackColor = true;
            this.autoLoginUserCheckBox.CheckedChanged += new System.EventHandler(this.autoLoginUserCheckBox_CheckedChanged);
            // 
            // useWorkflowCheckBox
            // 
            this.useWorkflowCheckBox.AccessibleDescription = null;
            this.useWorkflowCheckBox.AccessibleName = null;
            resources.ApplyResources(this.useWorkflowCheckBox, "useWorkflowCheckBox");
            this.useWorkflowCheckBox.BackgroundImage = null;
            this.useWorkflowCheckBox.Font = null;
            this.useWorkflowCheckBox.Name = "useWorkflowCheckBox";
            this.useWorkflowCheckBox.UseVisualStyleBackColor = true;
            this.useWorkflowCheckBox.CheckedChanged += new System.EventHandler(this.useWorkflowCheckBox_CheckedChanged);
            // 
            // autoLoginUserComboBox
            // 
            this.autoLoginUserComboBox.AccessibleDescription = null;
            this.autoLoginUserComboBox.AccessibleName = null;
            resources.ApplyResources(this.autoLoginUserComboBox, "autoLoginUserComboBox");
            this.autoLoginUserComboBox.BackgroundImage = null;
            this.autoLoginUserComboBox.ControlValue = "";
            this.autoLoginUserComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoLoginUserComboBox.Font = null;
            this.autoLoginUserComboBox.FormattingEnabled = true;
            this.autoLoginUserComboBox.Name = "autoLoginUserComboBox";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.pictureBox5);
            this.groupBox4.Controls.Add(this.buttonConfigureAdvancedOptions);
            this.groupBox4.Controls.Add(this.enableChangeLogCheckBox);
            this.groupBox4.Controls.Add(this.cleanupArticleTextsHtml);
            this.groupBox4.Controls.Add(this.makeArticlesXhtmlConformCheckBox);
            this.groupBox4.Controls.Add(this.spellCheckArticlesOnCloseCheckBox);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackgroundImage = null;
            this.pictureBox5.Font = null;
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // buttonConfigureAdvancedOptions
            // 
            this.buttonConfigureAdvancedOptions.AccessibleDescription = null;
            this.buttonConfigureAdvancedOptions.AccessibleName = null;
            resources.ApplyResources(this.buttonConfigureAdvancedOptions, "buttonConfigureAdvancedOptions");
            this.buttonConfigureAdvancedOptions.BackgroundImage = null;
            this.buttonConfigureAdvancedOptions.Font = null;
            this.buttonConfigureAdvancedOptions.Name = "buttonConfigureAdvancedOptions";
            this.buttonConfigureAdvancedOptions.UseVisualStyleBackColor = true;
            this.buttonConfigureAdvancedOptions.Click += new System.EventHandler(this.buttonConfigureAdvancedOptions_Click);
            // 
            // enableChangeLogCheckBox
            // 
            this.enableChangeLogCheckBox.AccessibleDescription = null;
            this.enableChangeLogCheckBox.AccessibleName = null;
            resources.ApplyResources(this.enableChangeLogCheckBox, "enableChangeLogCheckBox");
            this.enableChangeLogCheckBox.BackgroundImage = null;
            this.enableChangeLogCheckBox.Font = null;
            this.enableChangeLogCheckBox.Name = "enableChangeLogCheckBox";
            this.enableChangeLogCheckBox.UseVisualStyleBackColor = true;
            this.enableChangeLogCheckBox.CheckedChanged += new System.EventHandler(this.autoLoginUserCheckBox_CheckedChanged);
            // 
            // cleanupArticleTextsHtml
            // 
            this.cleanupArticleTextsHtml.AccessibleDescription = null;
            this.cleanupArticleTextsHtml.AccessibleName = null;
            resources.ApplyResources(this.cleanupArticleTextsHtml, "cleanupArticleTextsHtml");
            this.cleanupArticleTextsHtml.BackgroundImage = null;
            this.cleanupArticleTextsHtml.Font = null;
            this.cleanupArticleTextsHtml.Name = "cleanupArticleTextsHtml";
            this.cleanupArticleTextsHtml.UseVisualStyleBackColor = true;
            // 
            // makeArticlesXhtmlConformCheckBox
            // 
            this.makeArticlesXhtmlConformCheckBox.AccessibleDescription = null;
            this.makeArticlesXhtmlConformCheckBox.AccessibleName = null;
            resources.ApplyResources(this.makeArticlesXhtmlConformCheckBox, "makeArticlesXhtmlConformCheckBox");
            this.makeArticlesXhtmlConformCheckBox.BackgroundImage = null;
            this.makeArticlesXhtmlConformCheckBox.Font = null;
            this.makeArticlesXhtmlConformCheckBox.Name = "makeArticlesXhtmlConformCheckBox";
            this.makeArticlesXhtmlConformCheckBox.UseVisualStyleBackColor = true;
            // 
            // spellCheckArticlesOnCloseCheckBox
            // 
            this.spellCheckArticlesOnCloseCheckBox.AccessibleDescription = null;
            this.spellCheckArticlesOnCloseCheckBox.AccessibleName = null;
            resources.ApplyResources(this.spellCheckArticlesOnCloseCheckBox, "spellCheckArticlesOnCloseCheckBox");
            this.spellCheckArticlesOnCloseCheckBox.BackgroundImage = null;
            this.spellCheckArticlesOnCloseCheckBox.Font = null;
            this.spellCheckArticlesOnCloseCheckBox.Name = "spellCheckArticlesOnCloseCheckBox";
            this.spellCheckArticlesOnCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.logFileGroupBox);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.pictureBox3);
            this.groupBox7.Controls.Add(this.buttonRemoveTemplate);
            this.groupBox7.Controls.Add(this.templateLinksListView);
            this.groupBox7.Controls.Add(this.buttonEditTemplate);
            this.groupBox7.Controls.Add(this.buttonNewTemplate);
            this.groupBox7.Font = null;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // buttonRemoveTemplate
            // 
            this.buttonRemoveTemplate.AccessibleDescription = null;
            this.buttonRemoveTemplate.AccessibleName = null;
            resources.ApplyResources(this.buttonRemoveTemplate, "buttonRemoveTemplate");
            this.buttonRemoveTemplate.BackgroundImage = null;
            this.buttonRemoveTemplate.Font = null;
            this.buttonRemoveTemplate.Name = "buttonRemoveTemplate";
            this.buttonRemoveTemplate.UseVisualStyleBackColor = true;
            this.buttonRemoveTemplate.Click += new System.EventHandler(this.buttonRemoveTemplate_Click);
            // 
            // templateLinksListView
            // 
            this.templateLinksListView.AccessibleDescription = null;
            this.templateLinksListView.AccessibleName = null;
            resources.ApplyResources(this.templateLinksListView, "templateLinksListView");
            this.templateLinksListView.AutoCheckSelected = true;
            this.templateLinksListView.BackgroundImage = null;
            this.templateLinksListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.templateLinksListView.ColumnTypes = null;
            this.templateLinksListView.Font = null;
            this.templateLinksListView.FullRowSelect = true;
            this.templateLinksListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.templateLinksListView.HideSelection = false;
            this.templateLinksListView.MultiSelect = false;
            this.templateLinksListView.Name = "templateLinksListView";
            this.templateLinksListView.ShowItemToolTips = true;
            this.templateLinksListView.SmallImageList = this.templatesImageList;
            this.templateLinksListView.UseCompatibleStateImageBehavior = false;
            this.templateLinksListView.UseTriStateCheckBoxes = false;
            this.templateLinksListView.View = System.Windows.Forms.View.Details;
            this.templateLinksListView.SelectedIndexChanged += new System.EventHandler(this.templateLinksListView_SelectedIndexChanged);
            this.templateLinksListView.DoubleClick += new System.EventHandler(this.templateLinksListView_DoubleClick);
            this.templateLinksListView.SizeChanged += new System.EventHandler(this.templateLinksListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // templatesImageList
            // 
            this.templatesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("templatesImageList.ImageStream")));
            this.templatesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.templatesImageList.Images.SetKeyName(0, "template");
            this.templatesImageList.Images.SetKeyName(1, "gear");
            // 
            // buttonEditTemplate
            // 
            this.buttonEditTemplate.AccessibleDescription = null;
            this.buttonEditTemplate.AccessibleName = null;
            resources.ApplyResources(this.buttonEditTemplate, "buttonEditTemplate");
            this.buttonEditTemplate.BackgroundImage = null;
            this.buttonEditTemplate.Font = null;
            this.buttonEditTemplate.Name = "buttonEditTemplate";
            this.buttonEditTemplate.UseVisualStyleBackColor = true;
            this.buttonEditTemplate.Click += new System.EventHandler(this.buttonEditTemplate_Click);
            // 
            // buttonNewTemplate
            // 
            this.buttonNewTemplate.AccessibleDescription = null;
            this.buttonNewTemplate.AccessibleName = null;
            resources.ApplyResources(this.buttonNewTemplate, "buttonNewTemplate");
            this.buttonNewTemplate.BackgroundImage = null;
            this.buttonNewTemplate.Font = null;
            this.buttonNewTemplate.Name = "buttonNewTemplate";
            this.buttonNewTemplate.UseVisualStyleBackColor = true;
            this.buttonNewTemplate.Click += new System.EventHandler(this.buttonNewTemplate_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.buttonBrowseImageAssetEditor);
            this.groupBox5.Controls.Add(this.pictureBox8);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.webProjectBaseFolderTextBox);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.outputBaseFolderTextBox);
            this.groupBox5.Controls.Add(this.localPreviewCommandLineComboBox);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.ContextMenuStrip = this.webProjectBaseFolderContextMenuStrip;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // webProjectBaseFolderContextMenuStrip
            // 
            this.webProjectBaseFolderContextMenuStrip.AccessibleDescription = null;
            this.webProjectBaseFolderContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.webProjectBaseFolderContextMenuStrip, "webProjectBaseFolderContextMenuStrip");
            this.webProjectBaseFolderContextMenuStrip.BackgroundImage = null;
            this.webProjectBaseFolderContextMenuStrip.Font = null;
            this.webProjectBaseFolderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.webProjectBaseFolderContextMenuStrip.Name = "editorImagesContextMenuStrip";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AccessibleDescription = null;
            this.toolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.BackgroundImage = null;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.ContextMenuStrip = this.LocalPreviewCmdLineContextMenuStrip;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LocalPreviewCmdLineContextMenuStrip
            // 
            this.LocalPreviewCmdLineContextMenuStrip.AccessibleDescription = null;
            this.LocalPreviewCmdLineContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.LocalPreviewCmdLineContextMenuStrip, "LocalPreviewCmdLineContextMenuStrip");
            this.LocalPreviewCmdLineContextMenuStrip.BackgroundImage = null;
            this.LocalPreviewCmdLineContextMenuStrip.Font = null;
            this.LocalPreviewCmdLineContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.toolStripMenuItem2});
            this.LocalPreviewCmdLineContextMenuStrip.Name = "editorImagesContextMenuStrip";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.BackgroundImage = null;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.BackgroundImage = null;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // buttonBrowseImageAssetEditor
            // 
            this.buttonBrowseImageAssetEditor.AccessibleDescription = null;
            this.buttonBrowseImageAssetEditor.AccessibleName = null;
            resources.ApplyResources(this.buttonBrowseImageAssetEditor, "buttonBrowseImageAssetEditor");
            this.buttonBrowseImageAssetEditor.BackgroundImage = null;
            this.buttonBrowseImageAssetEditor.ContextMenuStrip = this.outputBaseFolderContextMenuStrip;
            this.buttonBrowseImageAssetEditor.Font = null;
            this.buttonBrowseImageAssetEditor.Name = "buttonBrowseImageAssetEditor";
            this.buttonBrowseImageAssetEditor.UseVisualStyleBackColor = true;
            this.buttonBrowseImageAssetEditor.Click += new System.EventHandler(this.buttonBrowseImageAssetEditor_Click);
            // 
            // outputBaseFolderContextMenuStrip
            // 
            this.outputBaseFolderContextMenuStrip.AccessibleDescription = null;
            this.outputBaseFolderContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.outputBaseFolderContextMenuStrip, "outputBaseFolderContextMenuStrip");
            this.outputBaseFolderContextMenuStrip.BackgroundImage = null;
            this.outputBaseFolderContextMenuStrip.Font = null;
            this.outputBaseFolderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripSeparator1,
            this.defaultToolStripMenuItem});
            this.outputBaseFolderContextMenuStrip.Name = "editorImagesContextMenuStrip";
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.AccessibleDescription = null;
            this.browseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.browseToolStripMenuItem, "browseToolStripMenuItem");
            this.browseToolStripMenuItem.BackgroundImage = null;
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.AccessibleDescription = null;
            this.toolStripMenuItem4.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.BackgroundImage = null;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.AccessibleDescription = null;
            this.defaultToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.defaultToolStripMenuItem, "defaultToolStripMenuItem");
            this.defaultToolStripMenuItem.BackgroundImage = null;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.AccessibleDescription = null;
            this.pictureBox8.AccessibleName = null;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.BackgroundImage = null;
            this.pictureBox8.Font = null;
            this.pictureBox8.ImageLocation = null;
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // webProjectBaseFolderTextBox
            // 
            this.webProjectBaseFolderTextBox.AccessibleDescription = null;
            this.webProjectBaseFolderTextBox.AccessibleName = null;
            resources.ApplyResources(this.webProjectBaseFolderTextBox, "webProjectBaseFolderTextBox");
            this.webProjectBaseFolderTextBox.BackgroundImage = null;
            this.webProjectBaseFolderTextBox.Font = null;
            this.webProjectBaseFolderTextBox.Name = "webProjectBaseFolderTextBox";
            this.webProjectBaseFolderTextBox.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // outputBaseFolderTextBox
            // 
            this.outputBaseFolderTextBox.AccessibleDescription = null;
            this.outputBaseFolderTextBox.AccessibleName = null;
            resources.ApplyResources(this.outputBaseFolderTextBox, "outputBaseFolderTextBox");
            this.outputBaseFolderTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.outputBaseFolderTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.outputBaseFolderTextBox.BackgroundImage = null;
            this.outputBaseFolderTextBox.Font = null;
            this.outputBaseFolderTextBox.Name = "outputBaseFolderTextBox";
            this.outputBaseFolderTextBox.TextChanged += new System.EventHandler(this.outputBaseFolderTextBox_TextChanged);
            // 
            // localPreviewCommandLineComboBox
            // 
            this.localPreviewCommandLineComboBox.AccessibleDescription = null;
            this.localPreviewCommandLineComboBox.AccessibleName = null;
            resources.ApplyResources(this.localPreviewCommandLineComboBox, "localPreviewCommandLineComboBox");
            this.localPreviewCommandLineComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.localPreviewCommandLineComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.localPreviewCommandLineComboBox.BackgroundImage = null;
            this.localPreviewCommandLineComboBox.ControlValue = "";
            this.localPreviewCommandLineComboBox.Font = null;
            this.localPreviewCommandLineComboBox.FormattingEnabled = true;
            this.localPreviewCommandLineComboBox.Name = "localPreviewCommandLineComboBox";
            this.localPreviewCommandLineComboBox.SelectedIndexChanged += new System.EventHandler(this.localPreviewCommandLineComboBox_SelectedIndexChanged);
            this.localPreviewCommandLineComboBox.TextUpdate += new System.EventHandler(this.localPreviewCommandLineComboBox_TextUpdate);
            // 
            // logFileGroupBox
            // 
            this.logFileGroupBox.AccessibleDescription = null;
            this.logFileGroupBox.AccessibleName = null;
            resources.ApplyResources(this.logFileGroupBox, "logFileGroupBox");
            this.logFileGroupBox.BackgroundImage = null;
            this.logFileGroupBox.Controls.Add(this.buttonSelectLogFile);
            this.logFileGroupBox.Controls.Add(this.pictureBox7);
            this.logFileGroupBox.Controls.Add(this.maximumLogFileSizeKBControl);
            this.logFileGroupBox.Controls.Add(this.label9);
            this.logFileGroupBox.Controls.Add(this.label4);
            this.logFileGroupBox.Controls.Add(this.writeProtocolFileCheckBox);
            this.logFileGroupBox.Controls.Add(this.logFilePathComboBox);
            this.logFileGroupBox.Font = null;
            this.logFileGroupBox.Name = "logFileGroupBox";
            this.logFileGroupBox.TabStop = false;
            // 
            // buttonSelectLogFile
            // 
            this.buttonSelectLogFile.AccessibleDescription = null;
            this.buttonSelectLogFile.AccessibleName = null;
            resources.ApplyResources(this.buttonSelectLogFile, "buttonSelectLogFile");
            this.buttonSelectLogFile.BackgroundImage = null;
            this.buttonSelectLogFile.ContextMenuStrip = this.logFileContextMenuStrip;
            this.buttonSelectLogFile.Font = null;
            this.buttonSelectLogFile.Name = "buttonSelectLogFile";
            this.buttonSelectLogFile.UseVisualStyleBackColor = true;
            this.buttonSelectLogFile.Click += new System.EventHandler(this.buttonSelectLogFile_Click);
            // 
            // logFileContextMenuStrip
            // 
            this.logFileContextMenuStrip.AccessibleDescription = null;
            this.logFileContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.logFileContextMenuStrip, "logFileContextMenuStrip");
            this.logFileContextMenuStrip.BackgroundImage = null;
            this.logFileContextMenuStrip.Font = null;
            this.logFileContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseLogFileToolStripMenuItem,
            this.openLogFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.defaultLogFileToolStripMenuItem});
            this.logFileContextMenuStrip.Name = "logFileContextMenuStrip";
            // 
            // browseLogFileToolStripMenuItem
            // 
            this.browseLogFileToolStripMenuItem.AccessibleDescription = null;
            this.browseLogFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.browseLogFileToolStripMenuItem, "browseLogFileToolStripMenuItem");
            this.browseLogFileToolStripMenuItem.BackgroundImage = null;
            this.browseLogFileToolStripMenuItem.Name = "browseLogFileToolStripMenuItem";
            this.browseLogFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.browseLogFileToolStripMenuItem.Click += new System.EventHandler(this.browseLogFileToolStripMenuItem_Click);
            // 
            // openLogFileToolStripMenuItem
            // 
            this.openLogFileToolStripMenuItem.AccessibleDescription = null;
            this.openLogFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openLogFileToolStripMenuItem, "openLogFileToolStripMenuItem");
            this.openLogFileToolStripMenuItem.BackgroundImage = null;
            this.openLogFileToolStripMenuItem.Name = "openLogFileToolStripMenuItem";
            this.openLogFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openLogFileToolStripMenuItem.Click += new System.EventHandler(this.openLogFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // defaultLogFileToolStripMenuItem
            // 
            this.defaultLogFileToolStripMenuItem.AccessibleDescription = null;
            this.defaultLogFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.defaultLogFileToolStripMenuItem, "defaultLogFileToolStripMenuItem");
            this.defaultLogFileToolStripMenuItem.BackgroundImage = null;
            this.defaultLogFileToolStripMenuItem.Name = "defaultLogFileToolStripMenuItem";
            this.defaultLogFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.defaultLogFileToolStripMenuItem.Click += new System.EventHandler(this.defaultLogFileToolStripMenuItem_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.AccessibleDescription = null;
            this.pictureBox7.AccessibleName = null;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.BackgroundImage = null;
            this.pictureBox7.Font = null;
            this.pictureBox7.ImageLocation = null;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // maximumLogFileSizeKBControl
            // 
            this.maximumLogFileSizeKBControl.AccessibleDescription = null;
            this.maximumLogFileSizeKBControl.AccessibleName = null;
            resources.ApplyResources(this.maximumLogFileSizeKBControl, "maximumLogFileSizeKBControl");
            this.maximumLogFileSizeKBControl.Font = null;
            this.maximumLogFileSizeKBControl.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.maximumLogFileSizeKBControl.Name = "maximumLogFileSizeKBControl";
            this.maximumLogFileSizeKBControl.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // writeProtocolFileCheckBox
            // 
            this.writeProtocolFileCheckBox.AccessibleDescription = null;
            this.writeProtocolFileCheckBox.AccessibleName = null;
            resources.ApplyResources(this.writeProtocolFileCheckBox, "writeProtocolFileCheckBox");
            this.writeProtocolFileCheckBox.BackgroundImage = null;
            this.writeProtocolFileCheckBox.Font = null;
            this.writeProtocolFileCheckBox.Name = "writeProtocolFileCheckBox";
            this.writeProtocolFileCheckBox.UseVisualStyleBackColor = true;
            this.writeProtocolFileCheckBox.CheckedChanged += new System.EventHandler(this.writeProtocolFileCheckBox_CheckedChanged);
            // 
            // logFilePathComboBox
            // 
            this.logFilePathComboBox.AccessibleDescription = null;
            this.logFilePathComboBox.AccessibleName = null;
            resources.ApplyResources(this.logFilePathComboBox, "logFilePathComboBox");
            this.logFilePathComboBox.BackgroundImage = null;
            this.logFilePathComboBox.ControlValue = "";
            this.logFilePathComboBox.Font = null;
            this.logFilePathComboBox.FormattingEnabled = true;
            this.logFilePathComboBox.Name = "logFilePathComboBox";
            this.logFilePathComboBox.SelectedIndexChanged += new System.EventHandler(this.logFilePathComboBox_SelectedIndexChanged);
            this.logFilePathComboBox.TextUpdate += new System.EventHandler(this.logFilePathComboBox_TextUpdate);
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.pictureBox9);
            this.groupBox8.Controls.Add(this.globalAttributesControl);
            this.groupBox8.Font = null;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.AccessibleDescription = null;
            this.pictureBox9.AccessibleName = null;
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.BackgroundImage = null;
            this.pictureBox9.Font = null;
            this.pictureBox9.ImageLocation = null;
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // globalAttributesControl
            // 
            this.globalAttributesControl.AccessibleDescription = null;
            this.globalAttributesControl.AccessibleName = null;
            resources.ApplyResources(this.globalAttributesControl, "globalAttributesControl");
            this.globalAttributesControl.BackgroundImage = null;
            this.globalAttributesControl.ElementToEdit = null;
            this.globalAttributesControl.Font = null;
            this.globalAttributesControl.MinimumSize = new System.Drawing.Size(354, 271);
            this.globalAttributesControl.Name = "globalAttributesControl";
            // 
            // tabControlImageList
            // 
            this.tabControlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabControlImageList.ImageStream")));
            this.tabControlImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tabControlImageList.Images.SetKeyName(0, "earth.png");
            this.tabControlImageList.Images.SetKeyName(1, "toolbox.png");
            this.tabControlImageList.Images.SetKeyName(2, "folders.png");
            this.tabControlImageList.Images.SetKeyName(3, "bookmarks.png");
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
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdHelp
            // 
            this.CmdHelp.AccessibleDescription = null;
            this.CmdHelp.AccessibleName = null;
            resources.ApplyResources(this.CmdHelp, "CmdHelp");
            this.CmdHelp.BackgroundImage = null;
            this.CmdHelp.Font = null;
            this.CmdHelp.Name = "CmdHelp";
            this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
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
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.CmdOK);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Controls.Add(this.CmdHelp);
            this.panel1.Controls.Add(this.supportOptionsControl);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // WebSettingsForm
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
            this.Name = "WebSettingsForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.webSettingsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.webSettingsForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ftpConfigurationContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.webProjectBaseFolderContextMenuStrip.ResumeLayout(false);
            this.LocalPreviewCmdLineContextMenuStrip.ResumeLayout(false);
            this.outputBaseFolderContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.logFileGroupBox.ResumeLayout(false);
            this.logFileGroupBox.PerformLayout();
            this.logFileContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumLogFileSizeKBControl)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button CmdCancel;
        private RuntimeGui.UI.Extended.ExtendedTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ImageList tabControlImageList;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdHelp;
        private System.Windows.Forms.TextBox wwwAddressTextBox;
        private System.Windows.Forms.CheckBox autoLoginUserCheckBox;
        private System.Windows.Forms.CheckBox useWorkflowCheckBox;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox autoLoginUserComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox logFilePathComboBox;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox localPreviewCommandLineComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox outputBaseFolderTextBox;
        private System.Windows.Forms.Button buttonRemoveTemplate;
        private System.Windows.Forms.Button buttonEditTemplate;
        private System.Windows.Forms.Button buttonNewTemplate;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl templateLinksListView;
        private System.Windows.Forms.GroupBox groupBox2;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox ftpServerConfigurationComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox webProjectBaseFolderTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonConfigureAdvancedOptions;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ImageList templatesImageList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox writeProtocolFileCheckBox;
        private System.Windows.Forms.GroupBox logFileGroupBox;
        private System.Windows.Forms.NumericUpDown maximumLogFileSizeKBControl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox onlineModulesPasswordTextBox;
        private System.Windows.Forms.TextBox onlineModulesUserNameTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox spellCheckArticlesOnCloseCheckBox;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.LinkLabel ftpIssuesLinkLabel;
        private System.Windows.Forms.CheckBox enableChangeLogCheckBox;
        private System.Windows.Forms.CheckBox makeArticlesXhtmlConformCheckBox;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox cleanupArticleTextsHtml;
        private System.Windows.Forms.Button buttonEditWorkflow;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonBrowseImageAssetEditor;
        private System.Windows.Forms.ContextMenuStrip webProjectBaseFolderContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip LocalPreviewCmdLineContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip outputBaseFolderContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private RuntimeGui.Code.SplitButton buttonFtpConfiguration;
        private System.Windows.Forms.ContextMenuStrip ftpConfigurationContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem newConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteConfigurationToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonFurtherWebsiteSettings;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private System.Windows.Forms.CheckBox singleUserModeCheckBox;
        private System.Windows.Forms.ContextMenuStrip logFileContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem browseLogFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem defaultLogFileToolStripMenuItem;
        private System.Windows.Forms.Button buttonSelectLogFile;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private AttributesEditUserControl globalAttributesControl;
        private System.Windows.Forms.Button buttonConfigureExtraMenu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonResetOnlineModulesSettings;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.LinkLabel rssFeedInfoLinkLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox rssGenerationComboBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel manageOnlineLinkLabel;
    }
}
