namespace NorvoFen.Main.UI.PageItems.DataInputs
{
    partial class WebArticleOverviewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebArticleOverviewForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.includePagesListView = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.buttonAddPage = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemovePage = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.areaComboBox = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.numberOfArticlesToShowControl = new System.Windows.Forms.NumericUpDown();
            this.createDateFromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.createDateToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.sortDescendingRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.sortAscendingRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.sortArticlesByComboBox = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.simpleInformationUserControl1 = new NorvoFen.RuntimeGui.MiscControls.SimpleInformationUserControl();
            this.linkLabelInsertExample = new System.Windows.Forms.LinkLabel();
            this.sqlFilterTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.sqlSortTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // includePagesListView
            // 
            resources.ApplyResources(this.includePagesListView, "includePagesListView");
            this.includePagesListView.AutoCheckSelected = true;
            this.includePagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.includePagesListView.FullRowSelect = true;
            this.includePagesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.includePagesListView.HideSelection = false;
            this.includePagesListView.Name = "includePagesListView";
            this.includePagesListView.ShowItemToolTips = true;
            this.includePagesListView.SmallImageList = this.imageList2;
            this.includePagesListView.UseCompatibleStateImageBehavior = false;
            this.includePagesListView.UseTriStateCheckBoxes = false;
            this.includePagesListView.View = System.Windows.Forms.View.Details;
            this.includePagesListView.SelectedIndexChanged += new System.EventHandler(this.includePagesListView_SelectedIndexChanged);
            this.includePagesListView.SizeChanged += new System.EventHandler(this.includePagesListView_SizeChanged);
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
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "page");
            // 
            // buttonAddPage
            // 
            resources.ApplyResources(this.buttonAddPage, "buttonAddPage");
            this.buttonAddPage.Name = "buttonAddPage";
            this.buttonAddPage.Click += new System.EventHandler(this.buttonAddPage_Click);
            // 
            // buttonRemovePage
            // 
            resources.ApplyResources(this.buttonRemovePage, "buttonRemovePage");
            this.buttonRemovePage.Name = "buttonRemovePage";
            this.buttonRemovePage.Click += new System.EventHandler(this.buttonRemovePage_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.DisabledImage")));
            this.label10.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label10.Appearance.ForeColor")));
            this.label10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label10.Appearance.GradientMode")));
            this.label10.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.HoverImage")));
            this.label10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.Image")));
            this.label10.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.PressedImage")));
            this.label10.Name = "label10";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // areaComboBox
            // 
            resources.ApplyResources(this.areaComboBox, "areaComboBox");
            this.areaComboBox.ControlValue = "";
            this.areaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.areaComboBox.FormattingEnabled = true;
            this.areaComboBox.Name = "areaComboBox";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numberOfArticlesToShowControl
            // 
            resources.ApplyResources(this.numberOfArticlesToShowControl, "numberOfArticlesToShowControl");
            this.numberOfArticlesToShowControl.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numberOfArticlesToShowControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfArticlesToShowControl.Name = "numberOfArticlesToShowControl";
            this.numberOfArticlesToShowControl.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // createDateFromDateTimePicker
            // 
            resources.ApplyResources(this.createDateFromDateTimePicker, "createDateFromDateTimePicker");
            this.createDateFromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.createDateFromDateTimePicker.Name = "createDateFromDateTimePicker";
            this.createDateFromDateTimePicker.ShowCheckBox = true;
            // 
            // createDateToDateTimePicker
            // 
            resources.ApplyResources(this.createDateToDateTimePicker, "createDateToDateTimePicker");
            this.createDateToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.createDateToDateTimePicker.Name = "createDateToDateTimePicker";
            this.createDateToDateTimePicker.ShowCheckBox = true;
            // 
            // sortDescendingRadioButton
            // 
            resources.ApplyResources(this.sortDescendingRadioButton, "sortDescendingRadioButton");
            this.sortDescendingRadioButton.Name = "sortDescendingRadioButton";
            this.sortDescendingRadioButton.Properties.AccessibleDescription = resources.GetString("sortDescendingRadioButton.Properties.AccessibleDescription");
            this.sortDescendingRadioButton.Properties.AccessibleName = resources.GetString("sortDescendingRadioButton.Properties.AccessibleName");
            this.sortDescendingRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("sortDescendingRadioButton.Properties.AutoHeight")));
            this.sortDescendingRadioButton.Properties.AutoWidth = true;
            this.sortDescendingRadioButton.Properties.Caption = resources.GetString("sortDescendingRadioButton.Properties.Caption");
            this.sortDescendingRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Undefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.sortDescendingRadioButton.Properties.DisplayValueChecked = resources.GetString("sortDescendingRadioButton.Properties.DisplayValueChecked");
            this.sortDescendingRadioButton.Properties.DisplayValueGrayed = resources.GetString("sortDescendingRadioButton.Properties.DisplayValueGrayed");
            this.sortDescendingRadioButton.Properties.DisplayValueUnchecked = resources.GetString("sortDescendingRadioButton.Properties.DisplayValueUnchecked");
            this.sortDescendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortDescendingRadioButton.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // sortAscendingRadioButton
            // 
            resources.ApplyResources(this.sortAscendingRadioButton, "sortAscendingRadioButton");
            this.sortAscendingRadioButton.Name = "sortAscendingRadioButton";
            this.sortAscendingRadioButton.Properties.AccessibleDescription = resources.GetString("sortAscendingRadioButton.Properties.AccessibleDescription");
            this.sortAscendingRadioButton.Properties.AccessibleName = resources.GetString("sortAscendingRadioButton.Properties.AccessibleName");
            this.sortAscendingRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("sortAscendingRadioButton.Properties.AutoHeight")));
            this.sortAscendingRadioButton.Properties.AutoWidth = true;
            this.sortAscendingRadioButton.Properties.Caption = resources.GetString("sortAscendingRadioButton.Properties.Caption");
            this.sortAscendingRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Undefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.sortAscendingRadioButton.Properties.DisplayValueChecked = resources.GetString("sortAscendingRadioButton.Properties.DisplayValueChecked");
            this.sortAscendingRadioButton.Properties.DisplayValueGrayed = resources.GetString("sortAscendingRadioButton.Properties.DisplayValueGrayed");
            this.sortAscendingRadioButton.Properties.DisplayValueUnchecked = resources.GetString("sortAscendingRadioButton.Properties.DisplayValueUnchecked");
            this.sortAscendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortAscendingRadioButton.TabStop = false;
            // 
            // sortArticlesByComboBox
            // 
            resources.ApplyResources(this.sortArticlesByComboBox, "sortArticlesByComboBox");
            this.sortArticlesByComboBox.ControlValue = "";
            this.sortArticlesByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortArticlesByComboBox.FormattingEnabled = true;
            this.sortArticlesByComboBox.Name = "sortArticlesByComboBox";
            // 
            // simpleInformationUserControl1
            // 
            resources.ApplyResources(this.simpleInformationUserControl1, "simpleInformationUserControl1");
            this.simpleInformationUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.simpleInformationUserControl1.MinimumSize = new System.Drawing.Size(167, 24);
            this.simpleInformationUserControl1.Name = "simpleInformationUserControl1";
            // 
            // linkLabelInsertExample
            // 
            resources.ApplyResources(this.linkLabelInsertExample, "linkLabelInsertExample");
            this.linkLabelInsertExample.Name = "linkLabelInsertExample";
            this.linkLabelInsertExample.TabStop = true;
            this.linkLabelInsertExample.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInsertExample_LinkClicked);
            // 
            // sqlFilterTextBox
            // 
            resources.ApplyResources(this.sqlFilterTextBox, "sqlFilterTextBox");
            this.sqlFilterTextBox.Name = "sqlFilterTextBox";
            this.sqlFilterTextBox.Properties.AccessibleDescription = resources.GetString("sqlFilterTextBox.Properties.AccessibleDescription");
            this.sqlFilterTextBox.Properties.AccessibleName = resources.GetString("sqlFilterTextBox.Properties.AccessibleName");
            this.sqlFilterTextBox.Properties.HideSelection = false;
            this.sqlFilterTextBox.Properties.NullValuePrompt = resources.GetString("sqlFilterTextBox.Properties.NullValuePrompt");
            this.sqlFilterTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sqlFilterTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // sqlSortTextBox
            // 
            resources.ApplyResources(this.sqlSortTextBox, "sqlSortTextBox");
            this.sqlSortTextBox.Name = "sqlSortTextBox";
            this.sqlSortTextBox.Properties.AccessibleDescription = resources.GetString("sqlSortTextBox.Properties.AccessibleDescription");
            this.sqlSortTextBox.Properties.AccessibleName = resources.GetString("sqlSortTextBox.Properties.AccessibleName");
            this.sqlSortTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("sqlSortTextBox.Properties.AutoHeight")));
            this.sqlSortTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sqlSortTextBox.Properties.Mask.AutoComplete")));
            this.sqlSortTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sqlSortTextBox.Properties.Mask.BeepOnError")));
            this.sqlSortTextBox.Properties.Mask.EditMask = resources.GetString("sqlSortTextBox.Properties.Mask.EditMask");
            this.sqlSortTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sqlSortTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.sqlSortTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sqlSortTextBox.Properties.Mask.MaskType")));
            this.sqlSortTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sqlSortTextBox.Properties.Mask.PlaceHolder")));
            this.sqlSortTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sqlSortTextBox.Properties.Mask.SaveLiteral")));
            this.sqlSortTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sqlSortTextBox.Properties.Mask.ShowPlaceHolders")));
            this.sqlSortTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sqlSortTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.sqlSortTextBox.Properties.NullValuePrompt = resources.GetString("sqlSortTextBox.Properties.NullValuePrompt");
            this.sqlSortTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sqlSortTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.includePagesListView);
            this.xtraTabPage1.Controls.Add(this.buttonAddPage);
            this.xtraTabPage1.Controls.Add(this.label4);
            this.xtraTabPage1.Controls.Add(this.buttonRemovePage);
            this.xtraTabPage1.Controls.Add(this.label10);
            this.xtraTabPage1.Controls.Add(this.label5);
            this.xtraTabPage1.Controls.Add(this.label6);
            this.xtraTabPage1.Controls.Add(this.createDateToDateTimePicker);
            this.xtraTabPage1.Controls.Add(this.areaComboBox);
            this.xtraTabPage1.Controls.Add(this.createDateFromDateTimePicker);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.label7);
            this.xtraTabPage1.Controls.Add(this.numberOfArticlesToShowControl);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.sortDescendingRadioButton);
            this.xtraTabPage2.Controls.Add(this.label9);
            this.xtraTabPage2.Controls.Add(this.sortArticlesByComboBox);
            this.xtraTabPage2.Controls.Add(this.sortAscendingRadioButton);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // xtraTabPage3
            // 
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            this.xtraTabPage3.Controls.Add(this.linkLabelInsertExample);
            this.xtraTabPage3.Controls.Add(this.simpleInformationUserControl1);
            this.xtraTabPage3.Controls.Add(this.sqlFilterTextBox);
            this.xtraTabPage3.Controls.Add(this.sqlSortTextBox);
            this.xtraTabPage3.Controls.Add(this.label2);
            this.xtraTabPage3.Controls.Add(this.label3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            // 
            // WebArticleOverviewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebArticleOverviewForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WebArticleOverviewForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WebArticleOverviewForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebArticleOverviewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleOverviewForm_FormClosing);
            this.Load += new System.EventHandler(this.ArticleOverviewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.MemoEdit sqlFilterTextBox;
        private DevExpress.XtraEditors.TextEdit sqlSortTextBox;
        private System.Windows.Forms.NumericUpDown numberOfArticlesToShowControl;
        private System.Windows.Forms.DateTimePicker createDateFromDateTimePicker;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SimpleButton buttonRemovePage;
        private DevExpress.XtraEditors.SimpleButton buttonAddPage;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl includePagesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox areaComboBox;
        private System.Windows.Forms.DateTimePicker createDateToDateTimePicker;
        private DevExpress.XtraEditors.CheckEdit sortDescendingRadioButton;
        private DevExpress.XtraEditors.CheckEdit sortAscendingRadioButton;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox sortArticlesByComboBox;
        private DevExpress.XtraEditors.LabelControl label9;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.LabelControl label10;
        private System.Windows.Forms.LinkLabel linkLabelInsertExample;
        private RuntimeGui.MiscControls.SimpleInformationUserControl simpleInformationUserControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
