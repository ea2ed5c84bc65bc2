namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
    partial class WebArticleOverviewForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebArticleOverviewForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.numberOfArticlesToShowControl = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.sortDescendingRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sortAscendingRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sqlFilterTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.sqlSortTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.pageConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.xtraTabControl1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.buttonDelete = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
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
            this.myGroupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.sortArticlesByComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.xtraTabPage3 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.labelControl21 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.linkLabelInsertExample = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonAdd = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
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
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(406, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(504, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label4.IsGrayed = false;
            this.label4.Location = new System.Drawing.Point(31, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Max. Artikel:";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label7.IsGrayed = false;
            this.label7.Location = new System.Drawing.Point(31, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 19);
            this.label7.TabIndex = 6;
            this.label7.Text = "Bereich:";
            // 
            // numberOfArticlesToShowControl
            // 
            this.numberOfArticlesToShowControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numberOfArticlesToShowControl.Location = new System.Drawing.Point(164, 63);
            this.numberOfArticlesToShowControl.Name = "numberOfArticlesToShowControl";
            this.numberOfArticlesToShowControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numberOfArticlesToShowControl.Properties.Appearance.Options.UseFont = true;
            this.numberOfArticlesToShowControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.numberOfArticlesToShowControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numberOfArticlesToShowControl.Properties.AutoHeight = false;
            this.numberOfArticlesToShowControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numberOfArticlesToShowControl.Properties.IsFloatValue = false;
            this.numberOfArticlesToShowControl.Properties.Mask.EditMask = "N00";
            this.numberOfArticlesToShowControl.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numberOfArticlesToShowControl.Size = new System.Drawing.Size(54, 30);
            this.numberOfArticlesToShowControl.TabIndex = 1;
            // 
            // sortDescendingRadioButton
            // 
            this.sortDescendingRadioButton.Location = new System.Drawing.Point(172, 122);
            this.sortDescendingRadioButton.Name = "sortDescendingRadioButton";
            this.sortDescendingRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortDescendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortDescendingRadioButton.Properties.AutoWidth = true;
            this.sortDescendingRadioButton.Properties.Caption = "Absteigend sortieren";
            this.sortDescendingRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.sortDescendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortDescendingRadioButton.Size = new System.Drawing.Size(150, 19);
            this.sortDescendingRadioButton.TabIndex = 3;
            this.sortDescendingRadioButton.TabStop = false;
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label9.IsGrayed = false;
            this.label9.Location = new System.Drawing.Point(31, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 19);
            this.label9.TabIndex = 0;
            this.label9.Text = "Artikel sortieren nach:";
            // 
            // sortAscendingRadioButton
            // 
            this.sortAscendingRadioButton.Location = new System.Drawing.Point(172, 100);
            this.sortAscendingRadioButton.Name = "sortAscendingRadioButton";
            this.sortAscendingRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortAscendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortAscendingRadioButton.Properties.AutoWidth = true;
            this.sortAscendingRadioButton.Properties.Caption = "Aufsteigend sortieren";
            this.sortAscendingRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.sortAscendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortAscendingRadioButton.Size = new System.Drawing.Size(154, 19);
            this.sortAscendingRadioButton.TabIndex = 2;
            this.sortAscendingRadioButton.TabStop = false;
            // 
            // sqlFilterTextBox
            // 
            this.sqlFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlFilterTextBox.CueText = null;
            this.sqlFilterTextBox.Location = new System.Drawing.Point(106, 96);
            this.sqlFilterTextBox.Name = "sqlFilterTextBox";
            this.sqlFilterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sqlFilterTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlFilterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sqlFilterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sqlFilterTextBox.Properties.HideSelection = false;
            this.sqlFilterTextBox.Properties.NullValuePrompt = null;
            this.sqlFilterTextBox.Size = new System.Drawing.Size(280, 273);
            this.sqlFilterTextBox.TabIndex = 1;
            this.sqlFilterTextBox.UseOptimizedRendering = true;
            // 
            // sqlSortTextBox
            // 
            this.sqlSortTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlSortTextBox.CueText = null;
            this.sqlSortTextBox.Location = new System.Drawing.Point(106, 376);
            this.sqlSortTextBox.Name = "sqlSortTextBox";
            this.sqlSortTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sqlSortTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.sqlSortTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlSortTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlSortTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sqlSortTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sqlSortTextBox.Properties.AutoHeight = false;
            this.sqlSortTextBox.Properties.NullValuePrompt = null;
            this.sqlSortTextBox.Size = new System.Drawing.Size(280, 30);
            this.sqlSortTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label2.IsGrayed = false;
            this.label2.Location = new System.Drawing.Point(31, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Filter:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label3.IsGrayed = false;
            this.label3.Location = new System.Drawing.Point(31, 381);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Sortierung:";
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            this.pageConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.pageConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(193, 445);
            this.pageConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(193, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(418, 445);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(418, 445);
            this.xtraTabPage1.Text = "Filter";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.buttonAdd);
            this.groupControl2.Controls.Add(this.buttonDelete);
            this.groupControl2.Controls.Add(this.includePagesGridControl);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.numberOfArticlesToShowControl);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.createDateToDateTimePicker);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.createDateFromDateTimePicker);
            this.groupControl2.Controls.Add(this.areaComboBox);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(418, 445);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Filter";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(60, 381);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 28);
            this.buttonDelete.TabIndex = 12;
            this.buttonDelete.ToolTip = "Feld löschen";
            this.buttonDelete.Click += new System.EventHandler(this.buttonRemovePage_Click);
            // 
            // includePagesGridControl
            // 
            this.includePagesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.includePagesGridControl.Location = new System.Drawing.Point(31, 246);
            this.includePagesGridControl.MainView = this.includePagesGridView;
            this.includePagesGridControl.Name = "includePagesGridControl";
            this.includePagesGridControl.Size = new System.Drawing.Size(355, 128);
            this.includePagesGridControl.TabIndex = 9;
            this.includePagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.includePagesGridView});
            // 
            // includePagesGridView
            // 
            this.includePagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includePagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.includePagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageGridColumn,
            this.withChildrenGridColumn,
            this.pathGridColumn});
            this.includePagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.includePagesGridView.GridControl = this.includePagesGridControl;
            this.includePagesGridView.GroupFormat = "[#image]{1} {2}";
            this.includePagesGridView.Name = "includePagesGridView";
            this.includePagesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.includePagesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.includePagesGridView.OptionsBehavior.Editable = false;
            this.includePagesGridView.OptionsCustomization.AllowFilter = false;
            this.includePagesGridView.OptionsCustomization.AllowGroup = false;
            this.includePagesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.includePagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.includePagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.includePagesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.includePagesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.includePagesGridView.OptionsView.ShowGroupPanel = false;
            this.includePagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.includePagesGridView.OptionsView.ShowIndicator = false;
            this.includePagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.includePagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.includePagesGridView_SelectionChanged);
            this.includePagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.includePagesGridView_FocusedRowChanged);
            // 
            // pageGridColumn
            // 
            this.pageGridColumn.Caption = "Seite";
            this.pageGridColumn.FieldName = "PageName";
            this.pageGridColumn.Name = "pageGridColumn";
            this.pageGridColumn.Visible = true;
            this.pageGridColumn.VisibleIndex = 0;
            // 
            // withChildrenGridColumn
            // 
            this.withChildrenGridColumn.Caption = "Unterg. Seiten";
            this.withChildrenGridColumn.FieldName = "DeepName";
            this.withChildrenGridColumn.Name = "withChildrenGridColumn";
            this.withChildrenGridColumn.OptionsColumn.AllowMove = false;
            this.withChildrenGridColumn.OptionsColumn.AllowShowHide = false;
            this.withChildrenGridColumn.OptionsColumn.AllowSize = false;
            this.withChildrenGridColumn.OptionsColumn.FixedWidth = true;
            this.withChildrenGridColumn.Visible = true;
            this.withChildrenGridColumn.VisibleIndex = 1;
            this.withChildrenGridColumn.Width = 120;
            // 
            // pathGridColumn
            // 
            this.pathGridColumn.Caption = "Pfad";
            this.pathGridColumn.FieldName = "Path";
            this.pathGridColumn.Name = "pathGridColumn";
            this.pathGridColumn.OptionsColumn.AllowMove = false;
            this.pathGridColumn.Visible = true;
            this.pathGridColumn.VisibleIndex = 2;
            this.pathGridColumn.Width = 108;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(31, 142);
            this.label6.Name = "label6";
            this.label6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Properties.Appearance.Options.UseFont = true;
            this.label6.Properties.AutoWidth = true;
            this.label6.Properties.Caption = "Erstelldatum bis:";
            this.label6.Size = new System.Drawing.Size(123, 19);
            this.label6.TabIndex = 4;
            this.label6.CheckedChanged += new System.EventHandler(this.label6_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(31, 105);
            this.label5.Name = "label5";
            this.label5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Properties.Appearance.Options.UseFont = true;
            this.label5.Properties.AutoWidth = true;
            this.label5.Properties.Caption = "Erstelldatum ab:";
            this.label5.Size = new System.Drawing.Size(121, 19);
            this.label5.TabIndex = 2;
            this.label5.CheckedChanged += new System.EventHandler(this.label5_CheckedChanged);
            // 
            // createDateToDateTimePicker
            // 
            this.createDateToDateTimePicker.EditValue = new System.DateTime(2012, 4, 19, 0, 0, 0, 0);
            this.createDateToDateTimePicker.Location = new System.Drawing.Point(164, 137);
            this.createDateToDateTimePicker.Name = "createDateToDateTimePicker";
            this.createDateToDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.createDateToDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateToDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.createDateToDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.createDateToDateTimePicker.Properties.AutoHeight = false;
            this.createDateToDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.createDateToDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.createDateToDateTimePicker.Size = new System.Drawing.Size(158, 30);
            this.createDateToDateTimePicker.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(31, 224);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(109, 19);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Enthaltene Seiten:";
            // 
            // createDateFromDateTimePicker
            // 
            this.createDateFromDateTimePicker.EditValue = new System.DateTime(2012, 4, 19, 0, 0, 0, 0);
            this.createDateFromDateTimePicker.Location = new System.Drawing.Point(164, 100);
            this.createDateFromDateTimePicker.Name = "createDateFromDateTimePicker";
            this.createDateFromDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.createDateFromDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateFromDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.createDateFromDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.createDateFromDateTimePicker.Properties.AutoHeight = false;
            this.createDateFromDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.createDateFromDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.createDateFromDateTimePicker.Size = new System.Drawing.Size(158, 30);
            this.createDateFromDateTimePicker.TabIndex = 3;
            // 
            // areaComboBox
            // 
            this.areaComboBox.CueText = null;
            this.areaComboBox.Location = new System.Drawing.Point(164, 174);
            this.areaComboBox.Name = "areaComboBox";
            this.areaComboBox.Properties.AllowFocused = false;
            this.areaComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.areaComboBox.Properties.Appearance.Options.UseFont = true;
            this.areaComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.areaComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.areaComboBox.Properties.AutoHeight = false;
            this.areaComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.areaComboBox.Properties.DropDownRows = 20;
            this.areaComboBox.Properties.NullValuePrompt = null;
            this.areaComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.areaComboBox.Size = new System.Drawing.Size(222, 30);
            this.areaComboBox.TabIndex = 7;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(418, 445);
            this.xtraTabPage2.Text = "Sortierung";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.sortArticlesByComboBox);
            this.myGroupControl1.Controls.Add(this.label9);
            this.myGroupControl1.Controls.Add(this.sortDescendingRadioButton);
            this.myGroupControl1.Controls.Add(this.sortAscendingRadioButton);
            this.myGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl1.Name = "myGroupControl1";
            this.myGroupControl1.Size = new System.Drawing.Size(418, 445);
            this.myGroupControl1.TabIndex = 3;
            this.myGroupControl1.Text = "Sortierung";
            // 
            // sortArticlesByComboBox
            // 
            this.sortArticlesByComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortArticlesByComboBox.CueText = null;
            this.sortArticlesByComboBox.Location = new System.Drawing.Point(172, 63);
            this.sortArticlesByComboBox.Name = "sortArticlesByComboBox";
            this.sortArticlesByComboBox.Properties.AllowFocused = false;
            this.sortArticlesByComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortArticlesByComboBox.Properties.Appearance.Options.UseFont = true;
            this.sortArticlesByComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sortArticlesByComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sortArticlesByComboBox.Properties.AutoHeight = false;
            this.sortArticlesByComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sortArticlesByComboBox.Properties.DropDownRows = 20;
            this.sortArticlesByComboBox.Properties.NullValuePrompt = null;
            this.sortArticlesByComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sortArticlesByComboBox.Size = new System.Drawing.Size(214, 30);
            this.sortArticlesByComboBox.TabIndex = 1;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage3.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage3.Controls.Add(this.myGroupControl2);
            this.xtraTabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(418, 445);
            this.xtraTabPage3.Tag = "";
            this.xtraTabPage3.Text = "SQL";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.labelControl21);
            this.myGroupControl2.Controls.Add(this.linkLabelInsertExample);
            this.myGroupControl2.Controls.Add(this.label2);
            this.myGroupControl2.Controls.Add(this.label3);
            this.myGroupControl2.Controls.Add(this.sqlFilterTextBox);
            this.myGroupControl2.Controls.Add(this.sqlSortTextBox);
            this.myGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new System.Drawing.Size(418, 445);
            this.myGroupControl2.TabIndex = 3;
            this.myGroupControl2.Text = "SQL";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl21.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl21.IsGrayed = false;
            this.labelControl21.Location = new System.Drawing.Point(31, 66);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(328, 19);
            this.labelControl21.TabIndex = 12;
            this.labelControl21.Text = "Sind diese Felder gefüllt, werden die anderen ignoriert";
            // 
            // linkLabelInsertExample
            // 
            this.linkLabelInsertExample.AllowAutoWidth = true;
            this.linkLabelInsertExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelInsertExample.CausesValidation = false;
            this.linkLabelInsertExample.EditValue = "Beispiel";
            this.linkLabelInsertExample.Location = new System.Drawing.Point(31, 345);
            this.linkLabelInsertExample.Name = "linkLabelInsertExample";
            this.linkLabelInsertExample.Properties.AllowFocused = false;
            this.linkLabelInsertExample.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelInsertExample.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabelInsertExample.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.linkLabelInsertExample.Properties.Appearance.Options.UseBackColor = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseFont = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseForeColor = true;
            this.linkLabelInsertExample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkLabelInsertExample.Properties.ReadOnly = true;
            this.linkLabelInsertExample.Size = new System.Drawing.Size(56, 20);
            this.linkLabelInsertExample.TabIndex = 5;
            this.linkLabelInsertExample.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkLabelInsertExample_OpenLink);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 445);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(611, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAdd.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonAdd.Appearance.Options.UseFont = true;
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAdd.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonAdd.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonAdd.Location = new System.Drawing.Point(31, 381);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(28, 28);
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.ToolTip = "Feld löschen";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAddPage_Click);
            // 
            // WebArticleOverviewForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(611, 489);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(501, 473);
            this.Name = "WebArticleOverviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filtern";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleOverviewForm_FormClosing);
            this.Load += new System.EventHandler(this.ArticleOverviewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfArticlesToShowControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateToDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateFromDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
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
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit sqlFilterTextBox;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit sqlSortTextBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit numberOfArticlesToShowControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label7;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit sortDescendingRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit sortAscendingRadioButton;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label9;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl xtraTabControl1;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage2;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit linkLabelInsertExample;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit label6;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit label5;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit createDateToDateTimePicker;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit createDateFromDateTimePicker;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit areaComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sortArticlesByComboBox;
        private SolsaRel.Skinning.CustomGrid.MyGridControl includePagesGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView includePagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn withChildrenGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridColumn;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl2;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl21;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonAdd;
    }
}
