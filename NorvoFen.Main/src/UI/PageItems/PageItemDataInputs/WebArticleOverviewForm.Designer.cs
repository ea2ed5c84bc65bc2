using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    public partial class WebArticleOverviewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyLabelControl label3;
        private MyLabelControl label2;
        private MyMemoEdit sqlFilterTextBox;
        private MyTextEdit sqlSortTextBox;
        private System.Windows.Forms.NumericUpDown numberOfArticlesToShowControl;
        private MyLabelControl label7;
        private MyLabelControl label4;
        private MySimpleButton buttonRemovePage;
        private MySimpleButton buttonAddPage;
        private MyCheckEdit sortDescendingRadioButton;
        private MyCheckEdit sortAscendingRadioButton;
        private MyLabelControl label9;
        private MyPanelControl panelControl1;
        private MyHelperXtraTabControl xtraTabControl1;
        private MyHelperXtraTabPage xtraTabPage1;
        private MyHelperXtraTabPage xtraTabPage2;
        private MyHelperXtraTabPage xtraTabPage3;
        private MyLabelControl labelControl1;
        private MyHyperLinkEdit linkLabelInsertExample;
        private MyCheckEdit label6;
        private MyCheckEdit label5;
        private MyDateEdit createDateToDateTimePicker;
        private MyDateEdit createDateFromDateTimePicker;
        private MyComboBoxEdit areaComboBox;
        private MyComboBoxEdit sortArticlesByComboBox;
        private MyGridControl includePagesGridControl;
        private MyGridView includePagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn withChildrenGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridColumn;
        private FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxControl pageConfigurationTabPageSelectorControl;
        private MyGroupControl groupControl2;
        private MyGroupControl myGroupControl1;
        private MyGroupControl myGroupControl2;
        private MyColoredHyperLinkEdit buttonFullDialog;
        private MyLabelControl labelControl21;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebArticleOverviewForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonAddPage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonRemovePage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.numberOfArticlesToShowControl = new System.Windows.Forms.NumericUpDown();
            this.sortDescendingRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sortAscendingRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sqlFilterTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.sqlSortTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.pageConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
            this.xtraTabControl1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.includePagesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.includePagesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.withChildrenGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label6 = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label5 = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.createDateToDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.createDateFromDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.areaComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.xtraTabPage2 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.sortArticlesByComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.xtraTabPage3 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.labelControl21 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.linkLabelInsertExample = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonFullDialog = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.includePagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includePagesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaComboBox.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortArticlesByComboBox.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
            this.myGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInsertExample.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonAddPage
            // 
            resources.ApplyResources(this.buttonAddPage, "buttonAddPage");
            this.buttonAddPage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddPage.Appearance.Font")));
            this.buttonAddPage.Appearance.Options.UseFont = true;
            this.buttonAddPage.Name = "buttonAddPage";
            this.buttonAddPage.WantDrawFocusRectangle = true;
            this.buttonAddPage.Click += new System.EventHandler(this.buttonAddPage_Click);
            // 
            // buttonRemovePage
            // 
            resources.ApplyResources(this.buttonRemovePage, "buttonRemovePage");
            this.buttonRemovePage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemovePage.Appearance.Font")));
            this.buttonRemovePage.Appearance.Options.UseFont = true;
            this.buttonRemovePage.Name = "buttonRemovePage";
            this.buttonRemovePage.WantDrawFocusRectangle = true;
            this.buttonRemovePage.Click += new System.EventHandler(this.buttonRemovePage_Click);
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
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
            this.numberOfArticlesToShowControl.Name = "numberOfArticlesToShowControl";
            this.numberOfArticlesToShowControl.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // sortDescendingRadioButton
            // 
            resources.ApplyResources(this.sortDescendingRadioButton, "sortDescendingRadioButton");
            this.sortDescendingRadioButton.Name = "sortDescendingRadioButton";
            this.sortDescendingRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sortDescendingRadioButton.Properties.Appearance.Font")));
            this.sortDescendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortDescendingRadioButton.Properties.AutoWidth = true;
            this.sortDescendingRadioButton.Properties.Caption = resources.GetString("sortDescendingRadioButton.Properties.Caption");
            this.sortDescendingRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.sortDescendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortDescendingRadioButton.TabStop = false;
            // 
            // label9
            // 
            this.label9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label9.Appearance.Font")));
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // sortAscendingRadioButton
            // 
            resources.ApplyResources(this.sortAscendingRadioButton, "sortAscendingRadioButton");
            this.sortAscendingRadioButton.Name = "sortAscendingRadioButton";
            this.sortAscendingRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sortAscendingRadioButton.Properties.Appearance.Font")));
            this.sortAscendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortAscendingRadioButton.Properties.AutoWidth = true;
            this.sortAscendingRadioButton.Properties.Caption = resources.GetString("sortAscendingRadioButton.Properties.Caption");
            this.sortAscendingRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.sortAscendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortAscendingRadioButton.TabStop = false;
            // 
            // sqlFilterTextBox
            // 
            resources.ApplyResources(this.sqlFilterTextBox, "sqlFilterTextBox");
            this.sqlFilterTextBox.Name = "sqlFilterTextBox";
            this.sqlFilterTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlFilterTextBox.Properties.Appearance.Font")));
            this.sqlFilterTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlFilterTextBox.Properties.HideSelection = false;
            // 
            // sqlSortTextBox
            // 
            resources.ApplyResources(this.sqlSortTextBox, "sqlSortTextBox");
            this.sqlSortTextBox.Bold = false;
            this.sqlSortTextBox.Name = "sqlSortTextBox";
            this.sqlSortTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlSortTextBox.Properties.Appearance.Font")));
            this.sqlSortTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Name = "label3";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            resources.ApplyResources(this.pageConfigurationTabPageSelectorControl, "pageConfigurationTabPageSelectorControl");
            this.pageConfigurationTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigurationTabPageSelectorControl.Appearance.BackColor")));
            this.pageConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
            this.pageConfigurationTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.WantPutTabPageToNavigationListView += new System.EventHandler<SolsaRel.Skinning.CustomListBox.WantPutTabPageToNavigationListViewEventArgs>(this.PageEditFormNew_WantPutTabPageToNavigationListView);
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
            this.xtraTabPage1.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage1.Appearance.PageClient.BackColor")));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.includePagesGridControl);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.numberOfArticlesToShowControl);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.createDateToDateTimePicker);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.createDateFromDateTimePicker);
            this.groupControl2.Controls.Add(this.buttonRemovePage);
            this.groupControl2.Controls.Add(this.areaComboBox);
            this.groupControl2.Controls.Add(this.buttonAddPage);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.HasPadding = true;
            this.groupControl2.Name = "groupControl2";
            // 
            // includePagesGridControl
            // 
            resources.ApplyResources(this.includePagesGridControl, "includePagesGridControl");
            this.includePagesGridControl.MainView = this.includePagesGridView;
            this.includePagesGridControl.Name = "includePagesGridControl";
            this.includePagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.includePagesGridView});
            // 
            // includePagesGridView
            // 
            this.includePagesGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.Empty.Font")));
            this.includePagesGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.EvenRow.Font")));
            this.includePagesGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.FocusedCell.Font")));
            this.includePagesGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.FocusedRow.Font")));
            this.includePagesGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.GroupPanel.Font")));
            this.includePagesGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.GroupRow.Font")));
            this.includePagesGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.HeaderPanel.Font")));
            this.includePagesGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.OddRow.Font")));
            this.includePagesGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.Row.Font")));
            this.includePagesGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("includePagesGridView.Appearance.SelectedRow.Font")));
            this.includePagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.includePagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageGridColumn,
            this.withChildrenGridColumn,
            this.pathGridColumn});
            this.includePagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.includePagesGridView.GridControl = this.includePagesGridControl;
            this.includePagesGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            resources.ApplyResources(this.includePagesGridView, "includePagesGridView");
            this.includePagesGridView.Name = "includePagesGridView";
            this.includePagesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.includePagesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.includePagesGridView.OptionsBehavior.Editable = false;
            this.includePagesGridView.OptionsCustomization.AllowFilter = false;
            this.includePagesGridView.OptionsCustomization.AllowGroup = false;
            this.includePagesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.includePagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.includePagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.includePagesGridView.OptionsView.ShowGroupPanel = false;
            this.includePagesGridView.OptionsView.ShowHorzLines = false;
            this.includePagesGridView.OptionsView.ShowIndicator = false;
            this.includePagesGridView.OptionsView.ShowVertLines = false;
            this.includePagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.includePagesGridView_SelectionChanged);
            this.includePagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.includePagesGridView_FocusedRowChanged);
            // 
            // pageGridColumn
            // 
            resources.ApplyResources(this.pageGridColumn, "pageGridColumn");
            this.pageGridColumn.FieldName = "PageName";
            this.pageGridColumn.Name = "pageGridColumn";
            // 
            // withChildrenGridColumn
            // 
            resources.ApplyResources(this.withChildrenGridColumn, "withChildrenGridColumn");
            this.withChildrenGridColumn.FieldName = "DeepName";
            this.withChildrenGridColumn.Name = "withChildrenGridColumn";
            this.withChildrenGridColumn.OptionsColumn.AllowMove = false;
            this.withChildrenGridColumn.OptionsColumn.AllowShowHide = false;
            this.withChildrenGridColumn.OptionsColumn.AllowSize = false;
            this.withChildrenGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // pathGridColumn
            // 
            resources.ApplyResources(this.pathGridColumn, "pathGridColumn");
            this.pathGridColumn.FieldName = "Path";
            this.pathGridColumn.Name = "pathGridColumn";
            this.pathGridColumn.OptionsColumn.AllowMove = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Properties.Appearance.Font")));
            this.label6.Properties.Appearance.Options.UseFont = true;
            this.label6.Properties.AutoWidth = true;
            this.label6.Properties.Caption = resources.GetString("label6.Properties.Caption");
            this.label6.CheckedChanged += new System.EventHandler(this.label6_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Properties.Appearance.Font")));
            this.label5.Properties.Appearance.Options.UseFont = true;
            this.label5.Properties.AutoWidth = true;
            this.label5.Properties.Caption = resources.GetString("label5.Properties.Caption");
            this.label5.CheckedChanged += new System.EventHandler(this.label5_CheckedChanged);
            // 
            // createDateToDateTimePicker
            // 
            resources.ApplyResources(this.createDateToDateTimePicker, "createDateToDateTimePicker");
            this.createDateToDateTimePicker.Name = "createDateToDateTimePicker";
            this.createDateToDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("createDateToDateTimePicker.Properties.Appearance.Font")));
            this.createDateToDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateToDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("createDateToDateTimePicker.Properties.Buttons"))))});
            this.createDateToDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // createDateFromDateTimePicker
            // 
            resources.ApplyResources(this.createDateFromDateTimePicker, "createDateFromDateTimePicker");
            this.createDateFromDateTimePicker.Name = "createDateFromDateTimePicker";
            this.createDateFromDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("createDateFromDateTimePicker.Properties.Appearance.Font")));
            this.createDateFromDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateFromDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("createDateFromDateTimePicker.Properties.Buttons"))))});
            this.createDateFromDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // areaComboBox
            // 
            resources.ApplyResources(this.areaComboBox, "areaComboBox");
            this.areaComboBox.Name = "areaComboBox";
            this.areaComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("areaComboBox.Properties.Appearance.Font")));
            this.areaComboBox.Properties.Appearance.Options.UseFont = true;
            this.areaComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("areaComboBox.Properties.Buttons"))))});
            this.areaComboBox.Properties.DropDownRows = 20;
            this.areaComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage2.Appearance.PageClient.BackColor")));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.sortArticlesByComboBox);
            this.myGroupControl1.Controls.Add(this.label9);
            this.myGroupControl1.Controls.Add(this.sortDescendingRadioButton);
            this.myGroupControl1.Controls.Add(this.sortAscendingRadioButton);
            resources.ApplyResources(this.myGroupControl1, "myGroupControl1");
            this.myGroupControl1.HasPadding = true;
            this.myGroupControl1.Name = "myGroupControl1";
            // 
            // sortArticlesByComboBox
            // 
            resources.ApplyResources(this.sortArticlesByComboBox, "sortArticlesByComboBox");
            this.sortArticlesByComboBox.Name = "sortArticlesByComboBox";
            this.sortArticlesByComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sortArticlesByComboBox.Properties.Appearance.Font")));
            this.sortArticlesByComboBox.Properties.Appearance.Options.UseFont = true;
            this.sortArticlesByComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sortArticlesByComboBox.Properties.Buttons"))))});
            this.sortArticlesByComboBox.Properties.DropDownRows = 20;
            this.sortArticlesByComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage3.Appearance.PageClient.BackColor")));
            this.xtraTabPage3.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage3.Controls.Add(this.myGroupControl2);
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Tag = "1";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.labelControl21);
            this.myGroupControl2.Controls.Add(this.linkLabelInsertExample);
            this.myGroupControl2.Controls.Add(this.label2);
            this.myGroupControl2.Controls.Add(this.label3);
            this.myGroupControl2.Controls.Add(this.sqlFilterTextBox);
            this.myGroupControl2.Controls.Add(this.sqlSortTextBox);
            resources.ApplyResources(this.myGroupControl2, "myGroupControl2");
            this.myGroupControl2.HasPadding = true;
            this.myGroupControl2.Name = "myGroupControl2";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
            this.labelControl21.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl21.Appearance.ForeColor")));
            this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // linkLabelInsertExample
            // 
            this.linkLabelInsertExample.AllowAutoWidth = true;
            resources.ApplyResources(this.linkLabelInsertExample, "linkLabelInsertExample");
            this.linkLabelInsertExample.CausesValidation = false;
            this.linkLabelInsertExample.Name = "linkLabelInsertExample";
            this.linkLabelInsertExample.Properties.AllowFocused = false;
            this.linkLabelInsertExample.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("linkLabelInsertExample.Properties.Appearance.BackColor")));
            this.linkLabelInsertExample.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkLabelInsertExample.Properties.Appearance.Font")));
            this.linkLabelInsertExample.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("linkLabelInsertExample.Properties.Appearance.ForeColor")));
            this.linkLabelInsertExample.Properties.Appearance.Options.UseBackColor = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseFont = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseForeColor = true;
            this.linkLabelInsertExample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkLabelInsertExample.Properties.ReadOnly = true;
            this.linkLabelInsertExample.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkLabelInsertExample_OpenLink);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonFullDialog
            // 
            this.buttonFullDialog.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
            this.buttonFullDialog.CausesValidation = false;
            this.buttonFullDialog.Name = "buttonFullDialog";
            this.buttonFullDialog.Properties.AllowFocused = false;
            this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
            this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
            this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
            this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
            this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonFullDialog.Properties.ReadOnly = true;
            this.buttonFullDialog.TabStop = false;
            this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
            // 
            // WebArticleOverviewForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebArticleOverviewForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebArticleOverviewForm";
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
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.includePagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includePagesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaComboBox.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            this.myGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortArticlesByComboBox.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.myGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInsertExample.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
