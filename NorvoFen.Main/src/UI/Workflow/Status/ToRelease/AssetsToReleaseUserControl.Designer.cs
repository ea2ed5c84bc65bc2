namespace NorvoFen.Main.UI.Workflow.Status.ToRelease
{
    partial class AssetsToReleaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.PanelControl versionDetailsPanel;
        private DevExpress.XtraEditors.TextEdit detailsComments;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit detailsModifiedUserTextBox;
        private DevExpress.XtraEditors.TextEdit detailsModifiedDateTextBox;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit detailsNameTextBox;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit detailsPathTextBox;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl itemCountLabel;
        private DevExpress.XtraEditors.SimpleButton buttonSelectNone;
        private DevExpress.XtraEditors.SimpleButton buttonSelectAll;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl assetsListView;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevExpress.XtraEditors.SimpleButton buttonGoto;
        private DevExpress.XtraEditors.SimpleButton buttonRelease;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton buttonReject;
        private DevExpress.XtraEditors.PanelControl previewContainerPanel;
        private DevExpress.XtraEditors.CheckEdit showPreviewCheckBox;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl previewControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetsToReleaseUserControl));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.versionDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.detailsComments = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.detailsModifiedUserTextBox = new DevExpress.XtraEditors.TextEdit();
            this.detailsModifiedDateTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.detailsNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.detailsPathTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.itemCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.buttonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.assetsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonGoto = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRelease = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonReject = new DevExpress.XtraEditors.SimpleButton();
            this.previewContainerPanel = new DevExpress.XtraEditors.PanelControl();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.showPreviewCheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).BeginInit();
            this.versionDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewContainerPanel)).BeginInit();
            this.previewContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showPreviewCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.versionDetailsPanel);
            this.groupBox1.Name = "groupBox1";
            // 
            // versionDetailsPanel
            // 
            this.versionDetailsPanel.AccessibleDescription = null;
            this.versionDetailsPanel.AccessibleName = null;
            resources.ApplyResources(this.versionDetailsPanel, "versionDetailsPanel");
            this.versionDetailsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.versionDetailsPanel.Appearance.Options.UseBackColor = true;
            this.versionDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.versionDetailsPanel.Controls.Add(this.detailsComments);
            this.versionDetailsPanel.Controls.Add(this.label5);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedUserTextBox);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedDateTextBox);
            this.versionDetailsPanel.Controls.Add(this.label4);
            this.versionDetailsPanel.Controls.Add(this.detailsNameTextBox);
            this.versionDetailsPanel.Controls.Add(this.label3);
            this.versionDetailsPanel.Controls.Add(this.detailsPathTextBox);
            this.versionDetailsPanel.Controls.Add(this.label2);
            this.versionDetailsPanel.Name = "versionDetailsPanel";
            // 
            // detailsComments
            // 
            resources.ApplyResources(this.detailsComments, "detailsComments");
            this.detailsComments.BackgroundImage = null;
            this.detailsComments.EditValue = null;
            this.detailsComments.Name = "detailsComments";
            this.detailsComments.Properties.AccessibleDescription = null;
            this.detailsComments.Properties.AccessibleName = null;
            this.detailsComments.Properties.AutoHeight = ((bool)(resources.GetObject("detailsComments.Properties.AutoHeight")));
            this.detailsComments.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsComments.Properties.Mask.AutoComplete")));
            this.detailsComments.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsComments.Properties.Mask.BeepOnError")));
            this.detailsComments.Properties.Mask.EditMask = resources.GetString("detailsComments.Properties.Mask.EditMask");
            this.detailsComments.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsComments.Properties.Mask.IgnoreMaskBlank")));
            this.detailsComments.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsComments.Properties.Mask.MaskType")));
            this.detailsComments.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsComments.Properties.Mask.PlaceHolder")));
            this.detailsComments.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsComments.Properties.Mask.SaveLiteral")));
            this.detailsComments.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsComments.Properties.Mask.ShowPlaceHolders")));
            this.detailsComments.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsComments.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsComments.Properties.NullValuePrompt = resources.GetString("detailsComments.Properties.NullValuePrompt");
            this.detailsComments.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsComments.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsComments.Properties.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // detailsModifiedUserTextBox
            // 
            resources.ApplyResources(this.detailsModifiedUserTextBox, "detailsModifiedUserTextBox");
            this.detailsModifiedUserTextBox.BackgroundImage = null;
            this.detailsModifiedUserTextBox.EditValue = null;
            this.detailsModifiedUserTextBox.Name = "detailsModifiedUserTextBox";
            this.detailsModifiedUserTextBox.Properties.AccessibleDescription = null;
            this.detailsModifiedUserTextBox.Properties.AccessibleName = null;
            this.detailsModifiedUserTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.AutoHeight")));
            this.detailsModifiedUserTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.AutoComplete")));
            this.detailsModifiedUserTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.BeepOnError")));
            this.detailsModifiedUserTextBox.Properties.Mask.EditMask = resources.GetString("detailsModifiedUserTextBox.Properties.Mask.EditMask");
            this.detailsModifiedUserTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsModifiedUserTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.MaskType")));
            this.detailsModifiedUserTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.PlaceHolder")));
            this.detailsModifiedUserTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.SaveLiteral")));
            this.detailsModifiedUserTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsModifiedUserTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsModifiedUserTextBox.Properties.NullValuePrompt = resources.GetString("detailsModifiedUserTextBox.Properties.NullValuePrompt");
            this.detailsModifiedUserTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsModifiedUserTextBox.Properties.ReadOnly = true;
            // 
            // detailsModifiedDateTextBox
            // 
            resources.ApplyResources(this.detailsModifiedDateTextBox, "detailsModifiedDateTextBox");
            this.detailsModifiedDateTextBox.BackgroundImage = null;
            this.detailsModifiedDateTextBox.EditValue = null;
            this.detailsModifiedDateTextBox.Name = "detailsModifiedDateTextBox";
            this.detailsModifiedDateTextBox.Properties.AccessibleDescription = null;
            this.detailsModifiedDateTextBox.Properties.AccessibleName = null;
            this.detailsModifiedDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.AutoHeight")));
            this.detailsModifiedDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.AutoComplete")));
            this.detailsModifiedDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.BeepOnError")));
            this.detailsModifiedDateTextBox.Properties.Mask.EditMask = resources.GetString("detailsModifiedDateTextBox.Properties.Mask.EditMask");
            this.detailsModifiedDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsModifiedDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.MaskType")));
            this.detailsModifiedDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.PlaceHolder")));
            this.detailsModifiedDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.SaveLiteral")));
            this.detailsModifiedDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsModifiedDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsModifiedDateTextBox.Properties.NullValuePrompt = resources.GetString("detailsModifiedDateTextBox.Properties.NullValuePrompt");
            this.detailsModifiedDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsModifiedDateTextBox.Properties.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // detailsNameTextBox
            // 
            resources.ApplyResources(this.detailsNameTextBox, "detailsNameTextBox");
            this.detailsNameTextBox.BackgroundImage = null;
            this.detailsNameTextBox.EditValue = null;
            this.detailsNameTextBox.Name = "detailsNameTextBox";
            this.detailsNameTextBox.Properties.AccessibleDescription = null;
            this.detailsNameTextBox.Properties.AccessibleName = null;
            this.detailsNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsNameTextBox.Properties.AutoHeight")));
            this.detailsNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsNameTextBox.Properties.Mask.AutoComplete")));
            this.detailsNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.BeepOnError")));
            this.detailsNameTextBox.Properties.Mask.EditMask = resources.GetString("detailsNameTextBox.Properties.Mask.EditMask");
            this.detailsNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsNameTextBox.Properties.Mask.MaskType")));
            this.detailsNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsNameTextBox.Properties.Mask.PlaceHolder")));
            this.detailsNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.SaveLiteral")));
            this.detailsNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsNameTextBox.Properties.NullValuePrompt = resources.GetString("detailsNameTextBox.Properties.NullValuePrompt");
            this.detailsNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsNameTextBox.Properties.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // detailsPathTextBox
            // 
            resources.ApplyResources(this.detailsPathTextBox, "detailsPathTextBox");
            this.detailsPathTextBox.BackgroundImage = null;
            this.detailsPathTextBox.EditValue = null;
            this.detailsPathTextBox.Name = "detailsPathTextBox";
            this.detailsPathTextBox.Properties.AccessibleDescription = null;
            this.detailsPathTextBox.Properties.AccessibleName = null;
            this.detailsPathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsPathTextBox.Properties.AutoHeight")));
            this.detailsPathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsPathTextBox.Properties.Mask.AutoComplete")));
            this.detailsPathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.BeepOnError")));
            this.detailsPathTextBox.Properties.Mask.EditMask = resources.GetString("detailsPathTextBox.Properties.Mask.EditMask");
            this.detailsPathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsPathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsPathTextBox.Properties.Mask.MaskType")));
            this.detailsPathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsPathTextBox.Properties.Mask.PlaceHolder")));
            this.detailsPathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.SaveLiteral")));
            this.detailsPathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsPathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsPathTextBox.Properties.NullValuePrompt = resources.GetString("detailsPathTextBox.Properties.NullValuePrompt");
            this.detailsPathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsPathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsPathTextBox.Properties.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // itemCountLabel
            // 
            this.itemCountLabel.AccessibleDescription = null;
            this.itemCountLabel.AccessibleName = null;
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.itemCountLabel.Appearance.Options.UseForeColor = true;
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // buttonSelectNone
            // 
            this.buttonSelectNone.AccessibleDescription = null;
            this.buttonSelectNone.AccessibleName = null;
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.BackgroundImage = null;
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.AccessibleDescription = null;
            this.buttonSelectAll.AccessibleName = null;
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.BackgroundImage = null;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // assetsListView
            // 
            this.assetsListView.AccessibleDescription = null;
            this.assetsListView.AccessibleName = null;
            resources.ApplyResources(this.assetsListView, "assetsListView");
            this.assetsListView.AutoCheckSelected = true;
            this.assetsListView.BackgroundImage = null;
            this.assetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.assetsListView.ColumnTypes = null;
            this.assetsListView.Font = null;
            this.assetsListView.FullRowSelect = true;
            this.assetsListView.HideSelection = false;
            this.assetsListView.Name = "assetsListView";
            this.assetsListView.ShowItemToolTips = true;
            this.assetsListView.SmallImageList = this.imageList1;
            this.assetsListView.UseCompatibleStateImageBehavior = false;
            this.assetsListView.UseTriStateCheckBoxes = false;
            this.assetsListView.View = System.Windows.Forms.View.Details;
            this.assetsListView.SelectedIndexChanged += new System.EventHandler(this.assetsListView_SelectedIndexChanged);
            this.assetsListView.DoubleClick += new System.EventHandler(this.assetsListView_DoubleClick);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image");
            this.imageList1.Images.SetKeyName(1, "file");
            // 
            // buttonGoto
            // 
            this.buttonGoto.AccessibleDescription = null;
            this.buttonGoto.AccessibleName = null;
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.BackgroundImage = null;
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonRelease
            // 
            this.buttonRelease.AccessibleDescription = null;
            this.buttonRelease.AccessibleName = null;
            resources.ApplyResources(this.buttonRelease, "buttonRelease");
            this.buttonRelease.BackgroundImage = null;
            this.buttonRelease.Image = ((System.Drawing.Image)(resources.GetObject("buttonRelease.Image")));
            this.buttonRelease.Name = "buttonRelease";
            this.buttonRelease.Click += new System.EventHandler(this.buttonRelease_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonReject
            // 
            this.buttonReject.AccessibleDescription = null;
            this.buttonReject.AccessibleName = null;
            resources.ApplyResources(this.buttonReject, "buttonReject");
            this.buttonReject.BackgroundImage = null;
            this.buttonReject.Image = ((System.Drawing.Image)(resources.GetObject("buttonReject.Image")));
            this.buttonReject.Name = "buttonReject";
            this.buttonReject.Click += new System.EventHandler(this.buttonReject_Click);
            // 
            // previewContainerPanel
            // 
            this.previewContainerPanel.AccessibleDescription = null;
            this.previewContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.previewContainerPanel, "previewContainerPanel");
            this.previewContainerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.previewContainerPanel.Appearance.Options.UseBackColor = true;
            this.previewContainerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewContainerPanel.Controls.Add(this.previewControl);
            this.previewContainerPanel.Controls.Add(this.showPreviewCheckBox);
            this.previewContainerPanel.Name = "previewContainerPanel";
            // 
            // previewControl
            // 
            this.previewControl.AccessibleDescription = null;
            this.previewControl.AccessibleName = null;
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.BackgroundImage = null;
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // showPreviewCheckBox
            // 
            resources.ApplyResources(this.showPreviewCheckBox, "showPreviewCheckBox");
            this.showPreviewCheckBox.BackgroundImage = null;
            this.showPreviewCheckBox.Name = "showPreviewCheckBox";
            this.showPreviewCheckBox.Properties.AccessibleDescription = null;
            this.showPreviewCheckBox.Properties.AccessibleName = null;
            this.showPreviewCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("showPreviewCheckBox.Properties.AutoHeight")));
            this.showPreviewCheckBox.Properties.AutoWidth = true;
            this.showPreviewCheckBox.Properties.Caption = resources.GetString("showPreviewCheckBox.Properties.Caption");
            this.showPreviewCheckBox.Properties.DisplayValueChecked = resources.GetString("showPreviewCheckBox.Properties.DisplayValueChecked");
            this.showPreviewCheckBox.Properties.DisplayValueGrayed = resources.GetString("showPreviewCheckBox.Properties.DisplayValueGrayed");
            this.showPreviewCheckBox.Properties.DisplayValueUnchecked = resources.GetString("showPreviewCheckBox.Properties.DisplayValueUnchecked");
            this.showPreviewCheckBox.TabStop = false;
            this.showPreviewCheckBox.CheckedChanged += new System.EventHandler(this.showPreviewCheckBox_CheckedChanged);
            // 
            // AssetsToReleaseUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.previewContainerPanel);
            this.Controls.Add(this.buttonReject);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.itemCountLabel);
            this.Controls.Add(this.buttonSelectNone);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.assetsListView);
            this.Controls.Add(this.buttonGoto);
            this.Controls.Add(this.buttonRelease);
            this.Controls.Add(this.label1);
            this.Name = "AssetsToReleaseUserControl";
            this.Load += new System.EventHandler(this.AssetsToRelease_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).EndInit();
            this.versionDetailsPanel.ResumeLayout(false);
            this.versionDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewContainerPanel)).EndInit();
            this.previewContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showPreviewCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
