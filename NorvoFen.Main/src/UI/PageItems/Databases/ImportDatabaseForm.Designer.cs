using Ralvenor.EnterpriseLibrary.Windows.Controls;

namespace NorvoFen.Main.UI.PageItems.Databases
{
	partial class ImportDatabaseForm
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Wizard wizardControl;
		private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DevComponents.DotNetBar.WizardPage fileSelectionWizardPage;
		private System.Windows.Forms.Button buttonBrowseForFile;
		private System.Windows.Forms.TextBox sourceFilePathTextBox;
		private System.Windows.Forms.Label label4;
		private DevComponents.DotNetBar.WizardPage tableSelectionWizardPage;
		private DevComponents.DotNetBar.WizardPage processingWizardPage;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl tableListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
		private System.Windows.Forms.RadioButton rangeRadioButton;
		private System.Windows.Forms.RadioButton tableRadioButton;
		private ImportDatabasePreviewControl previewListView;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox firstRowContainsHeadlineCheckBox;
		private System.Windows.Forms.ImageList listViewImageList;
		private DevComponents.DotNetBar.WizardPage fieldAssociationsWizardPage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl databaseStyleFieldsListView;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl fieldsToImportListView;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox2;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl associationsListView;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button buttonSuggestion;
		private System.Windows.Forms.Button buttonOpenFile;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pictureBox1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDatabaseForm));
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fileSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonBrowseForFile = new System.Windows.Forms.Button();
            this.sourceFilePathTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tableSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.previewListView = new NorvoFen.Main.UI.PageItems.Databases.ImportDatabasePreviewControl();
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.firstRowContainsHeadlineCheckBox = new System.Windows.Forms.CheckBox();
            this.tableListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.rangeRadioButton = new System.Windows.Forms.RadioButton();
            this.tableRadioButton = new System.Windows.Forms.RadioButton();
            this.fieldAssociationsWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.databaseStyleFieldsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.fieldsToImportListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSuggestion = new System.Windows.Forms.Button();
            this.associationsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.fileSelectionWizardPage.SuspendLayout();
            this.tableSelectionWizardPage.SuspendLayout();
            this.fieldAssociationsWizardPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.ButtonHeight = 26;
            this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.FinishButtonTabIndex = 3;
            this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl.FooterStyle.BorderRightWidth = 1;
            this.wizardControl.FooterStyle.BorderTop = ((DevComponents.DotNetBar.eStyleBorderType)(((((DevComponents.DotNetBar.eStyleBorderType.Solid | DevComponents.DotNetBar.eStyleBorderType.Sunken)
                        | DevComponents.DotNetBar.eStyleBorderType.Raised)
                        | DevComponents.DotNetBar.eStyleBorderType.Etched)
                        | DevComponents.DotNetBar.eStyleBorderType.Dotted)));
            this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderTopWidth = 1;
            this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
            this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
            this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl.HeaderStyle.BorderBottom = ((DevComponents.DotNetBar.eStyleBorderType)(((((DevComponents.DotNetBar.eStyleBorderType.Solid | DevComponents.DotNetBar.eStyleBorderType.Sunken)
                        | DevComponents.DotNetBar.eStyleBorderType.Raised)
                        | DevComponents.DotNetBar.eStyleBorderType.Etched)
                        | DevComponents.DotNetBar.eStyleBorderType.Dotted)));
            this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wizardControl.MinimumSize = new System.Drawing.Size(518, 394);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.welcomeWizardPage,
            this.fileSelectionWizardPage,
            this.tableSelectionWizardPage,
            this.fieldAssociationsWizardPage,
            this.processingWizardPage});
            this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Controls.Add(this.pictureBox1);
            this.welcomeWizardPage.Controls.Add(this.label1);
            this.welcomeWizardPage.Controls.Add(this.label2);
            this.welcomeWizardPage.Controls.Add(this.label3);
            this.welcomeWizardPage.InteriorPage = false;
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
            this.welcomeWizardPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Style.BackgroundImage")));
            this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Right;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // fileSelectionWizardPage
            // 
            this.fileSelectionWizardPage.AntiAlias = false;
            resources.ApplyResources(this.fileSelectionWizardPage, "fileSelectionWizardPage");
            this.fileSelectionWizardPage.Controls.Add(this.buttonOpenFile);
            this.fileSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.fileSelectionWizardPage.Controls.Add(this.sourceFilePathTextBox);
            this.fileSelectionWizardPage.Controls.Add(this.label4);
            this.fileSelectionWizardPage.Name = "fileSelectionWizardPage";
            this.fileSelectionWizardPage.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.fileSelectionWizardPage_BeforePageDisplayed);
            // 
            // buttonOpenFile
            // 
            resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.toolTip1.SetToolTip(this.buttonOpenFile, resources.GetString("buttonOpenFile.ToolTip"));
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.UseVisualStyleBackColor = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // sourceFilePathTextBox
            // 
            resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
            this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
            this.sourceFilePathTextBox.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tableSelectionWizardPage
            // 
            this.tableSelectionWizardPage.AntiAlias = false;
            resources.ApplyResources(this.tableSelectionWizardPage, "tableSelectionWizardPage");
            this.tableSelectionWizardPage.Controls.Add(this.previewListView);
            this.tableSelectionWizardPage.Controls.Add(this.label5);
            this.tableSelectionWizardPage.Controls.Add(this.firstRowContainsHeadlineCheckBox);
            this.tableSelectionWizardPage.Controls.Add(this.tableListView);
            this.tableSelectionWizardPage.Controls.Add(this.rangeRadioButton);
            this.tableSelectionWizardPage.Controls.Add(this.tableRadioButton);
            this.tableSelectionWizardPage.Name = "tableSelectionWizardPage";
            // 
            // previewListView
            // 
            resources.ApplyResources(this.previewListView, "previewListView");
            this.previewListView.AutoCheckSelected = true;
            this.previewListView.ColumnTypes = null;
            this.previewListView.ConnectionMode = NorvoFen.Main.UI.PageItems.Databases.ImportDatabasePreviewControl.ConnectionModeType.Unknown;
            this.previewListView.ConnectionString = null;
            this.previewListView.FullRowSelect = true;
            this.previewListView.GridLines = true;
            this.previewListView.HideSelection = false;
            this.previewListView.Name = "previewListView";
            this.previewListView.ShowItemToolTips = true;
            this.previewListView.SmallImageList = this.listViewImageList;
            this.previewListView.UseCompatibleStateImageBehavior = false;
            this.previewListView.UseTriStateCheckBoxes = false;
            this.previewListView.View = System.Windows.Forms.View.Details;
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "table");
            this.listViewImageList.Images.SetKeyName(1, "association");
            this.listViewImageList.Images.SetKeyName(2, "field");
            this.listViewImageList.Images.SetKeyName(3, "record");
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // firstRowContainsHeadlineCheckBox
            // 
            resources.ApplyResources(this.firstRowContainsHeadlineCheckBox, "firstRowContainsHeadlineCheckBox");
            this.firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
            this.firstRowContainsHeadlineCheckBox.UseVisualStyleBackColor = true;
            this.firstRowContainsHeadlineCheckBox.CheckedChanged += new System.EventHandler(this.firstRowContainsHeadlineCheckBox_CheckedChanged);
            // 
            // tableListView
            // 
            resources.ApplyResources(this.tableListView, "tableListView");
            this.tableListView.AutoCheckSelected = true;
            this.tableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.tableListView.ColumnTypes = null;
            this.tableListView.FullRowSelect = true;
            this.tableListView.HideSelection = false;
            this.tableListView.Name = "tableListView";
            this.tableListView.ShowItemToolTips = true;
            this.tableListView.SmallImageList = this.listViewImageList;
            this.tableListView.UseCompatibleStateImageBehavior = false;
            this.tableListView.UseTriStateCheckBoxes = false;
            this.tableListView.View = System.Windows.Forms.View.Details;
            this.tableListView.SelectedIndexChanged += new System.EventHandler(this.tableListView_SelectedIndexChanged);
            this.tableListView.SizeChanged += new System.EventHandler(this.tableListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // rangeRadioButton
            // 
            resources.ApplyResources(this.rangeRadioButton, "rangeRadioButton");
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.TabStop = true;
            this.rangeRadioButton.UseVisualStyleBackColor = true;
            this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
            // 
            // tableRadioButton
            // 
            resources.ApplyResources(this.tableRadioButton, "tableRadioButton");
            this.tableRadioButton.Name = "tableRadioButton";
            this.tableRadioButton.TabStop = true;
            this.tableRadioButton.UseVisualStyleBackColor = true;
            this.tableRadioButton.CheckedChanged += new System.EventHandler(this.tableRadioButton_CheckedChanged);
            // 
            // fieldAssociationsWizardPage
            // 
            resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
            this.fieldAssociationsWizardPage.Controls.Add(this.tableLayoutPanel2);
            this.fieldAssociationsWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            this.fieldAssociationsWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.databaseStyleFieldsListView);
            this.panel2.Controls.Add(this.label6);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // databaseStyleFieldsListView
            // 
            resources.ApplyResources(this.databaseStyleFieldsListView, "databaseStyleFieldsListView");
            this.databaseStyleFieldsListView.AutoCheckSelected = true;
            this.databaseStyleFieldsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.databaseStyleFieldsListView.FullRowSelect = true;
            this.databaseStyleFieldsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.databaseStyleFieldsListView.HideSelection = false;
            this.databaseStyleFieldsListView.MultiSelect = false;
            this.databaseStyleFieldsListView.Name = "databaseStyleFieldsListView";
            this.databaseStyleFieldsListView.SmallImageList = this.listViewImageList;
            this.databaseStyleFieldsListView.UseCompatibleStateImageBehavior = false;
            this.databaseStyleFieldsListView.UseTriStateCheckBoxes = false;
            this.databaseStyleFieldsListView.View = System.Windows.Forms.View.Details;
            this.databaseStyleFieldsListView.SelectedIndexChanged += new System.EventHandler(this.databaseStyleFieldsListView_SelectedIndexChanged);
            this.databaseStyleFieldsListView.SizeChanged += new System.EventHandler(this.databaseStyleFieldsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.fieldsToImportListView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // fieldsToImportListView
            // 
            resources.ApplyResources(this.fieldsToImportListView, "fieldsToImportListView");
            this.fieldsToImportListView.AutoCheckSelected = true;
            this.fieldsToImportListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.fieldsToImportListView.FullRowSelect = true;
            this.fieldsToImportListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fieldsToImportListView.HideSelection = false;
            this.fieldsToImportListView.MultiSelect = false;
            this.fieldsToImportListView.Name = "fieldsToImportListView";
            this.fieldsToImportListView.SmallImageList = this.listViewImageList;
            this.fieldsToImportListView.UseCompatibleStateImageBehavior = false;
            this.fieldsToImportListView.UseTriStateCheckBoxes = false;
            this.fieldsToImportListView.View = System.Windows.Forms.View.Details;
            this.fieldsToImportListView.SelectedIndexChanged += new System.EventHandler(this.fieldsToImportListView_SelectedIndexChanged);
            this.fieldsToImportListView.SizeChanged += new System.EventHandler(this.fieldsToImportListView_SizeChanged);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSuggestion);
            this.groupBox2.Controls.Add(this.associationsListView);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonSuggestion
            // 
            resources.ApplyResources(this.buttonSuggestion, "buttonSuggestion");
            this.buttonSuggestion.Name = "buttonSuggestion";
            this.buttonSuggestion.UseVisualStyleBackColor = true;
            this.buttonSuggestion.Click += new System.EventHandler(this.buttonSuggestion_Click);
            // 
            // associationsListView
            // 
            resources.ApplyResources(this.associationsListView, "associationsListView");
            this.associationsListView.AutoCheckSelected = true;
            this.associationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.associationsListView.FullRowSelect = true;
            this.associationsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.associationsListView.HideSelection = false;
            this.associationsListView.MultiSelect = false;
            this.associationsListView.Name = "associationsListView";
            this.associationsListView.SmallImageList = this.listViewImageList;
            this.associationsListView.UseCompatibleStateImageBehavior = false;
            this.associationsListView.UseTriStateCheckBoxes = false;
            this.associationsListView.View = System.Windows.Forms.View.Details;
            this.associationsListView.SelectedIndexChanged += new System.EventHandler(this.associationsListView_SelectedIndexChanged);
            this.associationsListView.SizeChanged += new System.EventHandler(this.associationsListView_SizeChanged);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonConnect);
            this.panel3.Controls.Add(this.buttonRemove);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // processingWizardPage
            // 
            this.processingWizardPage.AntiAlias = false;
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.Name = "processingWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = false;
            // 
            // ImportDatabaseForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportDatabaseForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDatabaseForm_FormClosing);
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.fileSelectionWizardPage.ResumeLayout(false);
            this.fileSelectionWizardPage.PerformLayout();
            this.tableSelectionWizardPage.ResumeLayout(false);
            this.tableSelectionWizardPage.PerformLayout();
            this.fieldAssociationsWizardPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
