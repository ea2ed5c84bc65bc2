namespace NorvoFen.Main.Shop.ArticleAttributes
{
    partial class ShopArticleAttributeCoreEditControl
    {
        private System.ComponentModel.IContainer components = null;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
        private NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl nameLegalEntityControl;
        private NorvoFen.Main.Shop.PaymentMethods.EnumComboBox typeComboBox;
        private System.Windows.Forms.Panel singleLinePanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextSingleLine;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineEncoding;
        private System.Windows.Forms.Panel multiLinePanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextMultiLine;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private System.Windows.Forms.Panel numericPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextNumeric;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl10;
        private System.Windows.Forms.Panel selectPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextSelect;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl13;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit selectListValuesTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit multiLineRowsControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit numericMaxControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit numericMinControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit selectAllowCustomValuesCheckBox;
        private NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl selectListValuesLegalEntitySwitchControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit numericAllowFloatCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showEmptyCheckBox;

        #region Komponenten-Designer-generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            nameLegalEntityControl = new NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl();
            typeComboBox = new NorvoFen.Main.Shop.PaymentMethods.EnumComboBox();
            singleLinePanel = new System.Windows.Forms.Panel();
            labelTextSingleLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            lineEncoding = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            multiLinePanel = new System.Windows.Forms.Panel();
            multiLineRowsControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            labelTextMultiLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            numericPanel = new System.Windows.Forms.Panel();
            numericAllowFloatCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            numericMaxControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            numericMinControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            labelTextNumeric = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl10 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            selectPanel = new System.Windows.Forms.Panel();
            showEmptyCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            selectAllowCustomValuesCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            labelTextSelect = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            lineUserControl3 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            myLabelControl13 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            selectListValuesLegalEntitySwitchControl = new NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl();
            selectListValuesTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)typeComboBox.Properties).BeginInit();
            singleLinePanel.SuspendLayout();
            multiLinePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)multiLineRowsControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)multiLineRowsControl.Properties).BeginInit();
            numericPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericAllowFloatCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericMaxControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericMaxControl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericMinControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericMinControl.Properties).BeginInit();
            selectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)showEmptyCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)selectAllowCustomValuesCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)selectListValuesTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)selectListValuesTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nameTextBox.CueText = null;
            nameTextBox.Location = new System.Drawing.Point(47, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new System.Drawing.Size(312, 30);
            nameTextBox.TabIndex = 1;
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl2.Appearance.Options.UseFont = true;
            myLabelControl2.Appearance.Options.UseForeColor = true;
            myLabelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            myLabelControl2.IsGrayed = false;
            myLabelControl2.Location = new System.Drawing.Point(0, 5);
            myLabelControl2.Name = "myLabelControl2";
            myLabelControl2.Size = new System.Drawing.Size(39, 19);
            myLabelControl2.TabIndex = 0;
            myLabelControl2.Text = "Name:";
            // 
            // label1
            // 
            label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            label1.Appearance.Options.UseFont = true;
            label1.Appearance.Options.UseForeColor = true;
            label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label1.IsGrayed = false;
            label1.Location = new System.Drawing.Point(0, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 19);
            label1.TabIndex = 3;
            label1.Text = "Typ:";
            // 
            // nameLegalEntityControl
            // 
            nameLegalEntityControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nameLegalEntityControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            nameLegalEntityControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nameLegalEntityControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            nameLegalEntityControl.Appearance.Options.UseBackColor = true;
            nameLegalEntityControl.Appearance.Options.UseFont = true;
            nameLegalEntityControl.Appearance.Options.UseForeColor = true;
            nameLegalEntityControl.Location = new System.Drawing.Point(362, 0);
            nameLegalEntityControl.MaximumSize = new System.Drawing.Size(4096, 30);
            nameLegalEntityControl.MinimumSize = new System.Drawing.Size(30, 30);
            nameLegalEntityControl.Name = "nameLegalEntityControl";
            nameLegalEntityControl.Size = new System.Drawing.Size(63, 30);
            nameLegalEntityControl.TabIndex = 2;
            nameLegalEntityControl.TextHasChanged += nameLegalEntityControl_TextHasChanged;
            // 
            // typeComboBox
            // 
            typeComboBox.CueText = null;
            typeComboBox.DisplayMember = null;
            typeComboBox.Location = new System.Drawing.Point(47, 37);
            typeComboBox.Name = "typeComboBox";
            typeComboBox.Properties.AllowFocused = false;
            typeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            typeComboBox.Properties.Appearance.Options.UseFont = true;
            typeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            typeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            typeComboBox.Properties.AutoHeight = false;
            typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            typeComboBox.Properties.DropDownRows = 20;
            typeComboBox.Properties.NullValuePrompt = null;
            typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            typeComboBox.Size = new System.Drawing.Size(201, 30);
            typeComboBox.TabIndex = 4;
            typeComboBox.SelectedIndexChanged += typeComboBox_SelectedIndexChanged;
            // 
            // singleLinePanel
            // 
            singleLinePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            singleLinePanel.BackColor = System.Drawing.Color.Transparent;
            singleLinePanel.Controls.Add(labelTextSingleLine);
            singleLinePanel.Controls.Add(lineEncoding);
            singleLinePanel.Location = new System.Drawing.Point(0, 83);
            singleLinePanel.Name = "singleLinePanel";
            singleLinePanel.Size = new System.Drawing.Size(425, 50);
            singleLinePanel.TabIndex = 9;
            // 
            // labelTextSingleLine
            // 
            labelTextSingleLine.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTextSingleLine.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelTextSingleLine.Appearance.Options.UseFont = true;
            labelTextSingleLine.Appearance.Options.UseForeColor = true;
            labelTextSingleLine.IsGrayed = false;
            labelTextSingleLine.Location = new System.Drawing.Point(0, 0);
            labelTextSingleLine.Name = "labelTextSingleLine";
            labelTextSingleLine.Size = new System.Drawing.Size(48, 19);
            labelTextSingleLine.TabIndex = 0;
            labelTextSingleLine.Text = "Einzeilig";
            labelTextSingleLine.Visible = false;
            // 
            // lineEncoding
            // 
            lineEncoding.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lineEncoding.Location = new System.Drawing.Point(41, 11);
            lineEncoding.Margin = new System.Windows.Forms.Padding(0);
            lineEncoding.Name = "lineEncoding";
            lineEncoding.Size = new System.Drawing.Size(382, 1);
            lineEncoding.TabIndex = 1;
            lineEncoding.Visible = false;
            // 
            // multiLinePanel
            // 
            multiLinePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            multiLinePanel.BackColor = System.Drawing.Color.Transparent;
            multiLinePanel.Controls.Add(multiLineRowsControl);
            multiLinePanel.Controls.Add(labelTextMultiLine);
            multiLinePanel.Controls.Add(lineUserControl1);
            multiLinePanel.Controls.Add(myLabelControl4);
            multiLinePanel.Location = new System.Drawing.Point(0, 139);
            multiLinePanel.Name = "multiLinePanel";
            multiLinePanel.Size = new System.Drawing.Size(425, 85);
            multiLinePanel.TabIndex = 9;
            // 
            // multiLineRowsControl
            // 
            multiLineRowsControl.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
            multiLineRowsControl.Location = new System.Drawing.Point(113, 33);
            multiLineRowsControl.Name = "multiLineRowsControl";
            multiLineRowsControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            multiLineRowsControl.Properties.Appearance.Options.UseFont = true;
            multiLineRowsControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            multiLineRowsControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            multiLineRowsControl.Properties.AutoHeight = false;
            multiLineRowsControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            multiLineRowsControl.Properties.IsFloatValue = false;
            multiLineRowsControl.Properties.Mask.EditMask = "N00";
            multiLineRowsControl.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            multiLineRowsControl.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
            multiLineRowsControl.Size = new System.Drawing.Size(87, 30);
            multiLineRowsControl.TabIndex = 6;
            // 
            // labelTextMultiLine
            // 
            labelTextMultiLine.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTextMultiLine.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelTextMultiLine.Appearance.Options.UseFont = true;
            labelTextMultiLine.Appearance.Options.UseForeColor = true;
            labelTextMultiLine.IsGrayed = false;
            labelTextMultiLine.Location = new System.Drawing.Point(0, 0);
            labelTextMultiLine.Name = "labelTextMultiLine";
            labelTextMultiLine.Size = new System.Drawing.Size(63, 19);
            labelTextMultiLine.TabIndex = 0;
            labelTextMultiLine.Text = "Mehrzeilig";
            // 
            // lineUserControl1
            // 
            lineUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lineUserControl1.Location = new System.Drawing.Point(41, 11);
            lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            lineUserControl1.Name = "lineUserControl1";
            lineUserControl1.Size = new System.Drawing.Size(382, 1);
            lineUserControl1.TabIndex = 1;
            // 
            // myLabelControl4
            // 
            myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl4.Appearance.Options.UseFont = true;
            myLabelControl4.Appearance.Options.UseForeColor = true;
            myLabelControl4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            myLabelControl4.IsGrayed = false;
            myLabelControl4.Location = new System.Drawing.Point(21, 38);
            myLabelControl4.Name = "myLabelControl4";
            myLabelControl4.Size = new System.Drawing.Size(84, 19);
            myLabelControl4.TabIndex = 5;
            myLabelControl4.Text = "Anzahl Zeilen:";
            // 
            // numericPanel
            // 
            numericPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            numericPanel.BackColor = System.Drawing.Color.Transparent;
            numericPanel.Controls.Add(numericAllowFloatCheckBox);
            numericPanel.Controls.Add(numericMaxControl);
            numericPanel.Controls.Add(numericMinControl);
            numericPanel.Controls.Add(labelTextNumeric);
            numericPanel.Controls.Add(lineUserControl2);
            numericPanel.Controls.Add(myLabelControl1);
            numericPanel.Controls.Add(myLabelControl10);
            numericPanel.Location = new System.Drawing.Point(0, 230);
            numericPanel.Name = "numericPanel";
            numericPanel.Size = new System.Drawing.Size(425, 108);
            numericPanel.TabIndex = 9;
            // 
            // numericAllowFloatCheckBox
            // 
            numericAllowFloatCheckBox.Location = new System.Drawing.Point(76, 70);
            numericAllowFloatCheckBox.Name = "numericAllowFloatCheckBox";
            numericAllowFloatCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            numericAllowFloatCheckBox.Properties.Appearance.Options.UseFont = true;
            numericAllowFloatCheckBox.Properties.AutoWidth = true;
            numericAllowFloatCheckBox.Properties.Caption = "Fließkommazahlen erlauben";
            numericAllowFloatCheckBox.Size = new System.Drawing.Size(193, 19);
            numericAllowFloatCheckBox.TabIndex = 6;
            // 
            // numericMaxControl
            // 
            numericMaxControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
            numericMaxControl.Location = new System.Drawing.Point(194, 33);
            numericMaxControl.Name = "numericMaxControl";
            numericMaxControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            numericMaxControl.Properties.Appearance.Options.UseFont = true;
            numericMaxControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            numericMaxControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            numericMaxControl.Properties.AutoHeight = false;
            numericMaxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            numericMaxControl.Properties.IsFloatValue = false;
            numericMaxControl.Properties.Mask.EditMask = "N00";
            numericMaxControl.Size = new System.Drawing.Size(87, 30);
            numericMaxControl.TabIndex = 5;
            // 
            // numericMinControl
            // 
            numericMinControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
            numericMinControl.Location = new System.Drawing.Point(76, 33);
            numericMinControl.Name = "numericMinControl";
            numericMinControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            numericMinControl.Properties.Appearance.Options.UseFont = true;
            numericMinControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            numericMinControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            numericMinControl.Properties.AutoHeight = false;
            numericMinControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            numericMinControl.Properties.IsFloatValue = false;
            numericMinControl.Properties.Mask.EditMask = "N00";
            numericMinControl.Size = new System.Drawing.Size(87, 30);
            numericMinControl.TabIndex = 3;
            // 
            // labelTextNumeric
            // 
            labelTextNumeric.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTextNumeric.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelTextNumeric.Appearance.Options.UseFont = true;
            labelTextNumeric.Appearance.Options.UseForeColor = true;
            labelTextNumeric.IsGrayed = false;
            labelTextNumeric.Location = new System.Drawing.Point(0, 0);
            labelTextNumeric.Name = "labelTextNumeric";
            labelTextNumeric.Size = new System.Drawing.Size(65, 19);
            labelTextNumeric.TabIndex = 0;
            labelTextNumeric.Text = "Numerisch";
            // 
            // lineUserControl2
            // 
            lineUserControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lineUserControl2.Location = new System.Drawing.Point(41, 11);
            lineUserControl2.Margin = new System.Windows.Forms.Padding(0);
            lineUserControl2.Name = "lineUserControl2";
            lineUserControl2.Size = new System.Drawing.Size(382, 1);
            lineUserControl2.TabIndex = 1;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new System.Drawing.Point(169, 38);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new System.Drawing.Size(17, 19);
            myLabelControl1.TabIndex = 4;
            myLabelControl1.Text = "bis";
            // 
            // myLabelControl10
            // 
            myLabelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl10.Appearance.Options.UseFont = true;
            myLabelControl10.Appearance.Options.UseForeColor = true;
            myLabelControl10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            myLabelControl10.IsGrayed = false;
            myLabelControl10.Location = new System.Drawing.Point(21, 38);
            myLabelControl10.Name = "myLabelControl10";
            myLabelControl10.Size = new System.Drawing.Size(47, 19);
            myLabelControl10.TabIndex = 2;
            myLabelControl10.Text = "Bereich:";
            // 
            // selectPanel
            // 
            selectPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectPanel.BackColor = System.Drawing.Color.Transparent;
            selectPanel.Controls.Add(showEmptyCheckBox);
            selectPanel.Controls.Add(selectAllowCustomValuesCheckBox);
            selectPanel.Controls.Add(labelTextSelect);
            selectPanel.Controls.Add(lineUserControl3);
            selectPanel.Controls.Add(myLabelControl13);
            selectPanel.Controls.Add(selectListValuesLegalEntitySwitchControl);
            selectPanel.Controls.Add(selectListValuesTextBox);
            selectPanel.Location = new System.Drawing.Point(0, 344);
            selectPanel.Name = "selectPanel";
            selectPanel.Size = new System.Drawing.Size(425, 136);
            selectPanel.TabIndex = 9;
            // 
            // showEmptyCheckBox
            // 
            showEmptyCheckBox.Location = new System.Drawing.Point(102, 96);
            showEmptyCheckBox.Name = "showEmptyCheckBox";
            showEmptyCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            showEmptyCheckBox.Properties.Appearance.Options.UseFont = true;
            showEmptyCheckBox.Properties.AutoWidth = true;
            showEmptyCheckBox.Properties.Caption = "Leere Auswahl ermöglichen";
            showEmptyCheckBox.Size = new System.Drawing.Size(190, 19);
            showEmptyCheckBox.TabIndex = 6;
            // 
            // selectAllowCustomValuesCheckBox
            // 
            selectAllowCustomValuesCheckBox.Location = new System.Drawing.Point(102, 70);
            selectAllowCustomValuesCheckBox.Name = "selectAllowCustomValuesCheckBox";
            selectAllowCustomValuesCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            selectAllowCustomValuesCheckBox.Properties.Appearance.Options.UseFont = true;
            selectAllowCustomValuesCheckBox.Properties.AutoWidth = true;
            selectAllowCustomValuesCheckBox.Properties.Caption = "Eigene Werte erlauben";
            selectAllowCustomValuesCheckBox.Size = new System.Drawing.Size(161, 19);
            selectAllowCustomValuesCheckBox.TabIndex = 5;
            // 
            // labelTextSelect
            // 
            labelTextSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTextSelect.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelTextSelect.Appearance.Options.UseFont = true;
            labelTextSelect.Appearance.Options.UseForeColor = true;
            labelTextSelect.IsGrayed = false;
            labelTextSelect.Location = new System.Drawing.Point(0, 0);
            labelTextSelect.Name = "labelTextSelect";
            labelTextSelect.Size = new System.Drawing.Size(51, 19);
            labelTextSelect.TabIndex = 0;
            labelTextSelect.Text = "Auswahl";
            // 
            // lineUserControl3
            // 
            lineUserControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lineUserControl3.Location = new System.Drawing.Point(41, 11);
            lineUserControl3.Margin = new System.Windows.Forms.Padding(0);
            lineUserControl3.Name = "lineUserControl3";
            lineUserControl3.Size = new System.Drawing.Size(382, 1);
            lineUserControl3.TabIndex = 1;
            // 
            // myLabelControl13
            // 
            myLabelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl13.Appearance.Options.UseFont = true;
            myLabelControl13.Appearance.Options.UseForeColor = true;
            myLabelControl13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            myLabelControl13.IsGrayed = false;
            myLabelControl13.Location = new System.Drawing.Point(21, 38);
            myLabelControl13.Name = "myLabelControl13";
            myLabelControl13.Size = new System.Drawing.Size(73, 19);
            myLabelControl13.TabIndex = 2;
            myLabelControl13.Text = "Listenwerte:";
            // 
            // selectListValuesLegalEntitySwitchControl
            // 
            selectListValuesLegalEntitySwitchControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            selectListValuesLegalEntitySwitchControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            selectListValuesLegalEntitySwitchControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            selectListValuesLegalEntitySwitchControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            selectListValuesLegalEntitySwitchControl.Appearance.Options.UseBackColor = true;
            selectListValuesLegalEntitySwitchControl.Appearance.Options.UseFont = true;
            selectListValuesLegalEntitySwitchControl.Appearance.Options.UseForeColor = true;
            selectListValuesLegalEntitySwitchControl.Location = new System.Drawing.Point(340, 33);
            selectListValuesLegalEntitySwitchControl.MaximumSize = new System.Drawing.Size(4096, 30);
            selectListValuesLegalEntitySwitchControl.MinimumSize = new System.Drawing.Size(30, 30);
            selectListValuesLegalEntitySwitchControl.Name = "selectListValuesLegalEntitySwitchControl";
            selectListValuesLegalEntitySwitchControl.Size = new System.Drawing.Size(63, 30);
            selectListValuesLegalEntitySwitchControl.TabIndex = 4;
            selectListValuesLegalEntitySwitchControl.TextHasChanged += nameLegalEntityControl_TextHasChanged;
            // 
            // selectListValuesTextBox
            // 
            selectListValuesTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectListValuesTextBox.CueText = "Trennen mit Strichpunkt ;";
            selectListValuesTextBox.Location = new System.Drawing.Point(102, 33);
            selectListValuesTextBox.Name = "selectListValuesTextBox";
            selectListValuesTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            selectListValuesTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            selectListValuesTextBox.Properties.Appearance.Options.UseFont = true;
            selectListValuesTextBox.Properties.Appearance.Options.UseForeColor = true;
            selectListValuesTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            selectListValuesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            selectListValuesTextBox.Properties.AutoHeight = false;
            selectListValuesTextBox.Properties.NullValuePrompt = null;
            selectListValuesTextBox.Size = new System.Drawing.Size(235, 30);
            selectListValuesTextBox.TabIndex = 3;
            // 
            // ShopArticleAttributeCoreEditControl
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(selectPanel);
            Controls.Add(numericPanel);
            Controls.Add(multiLinePanel);
            Controls.Add(singleLinePanel);
            Controls.Add(typeComboBox);
            Controls.Add(nameLegalEntityControl);
            Controls.Add(nameTextBox);
            Controls.Add(myLabelControl2);
            Controls.Add(label1);
            Name = "ShopArticleAttributeCoreEditControl";
            Size = new System.Drawing.Size(425, 537);
            ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)typeComboBox.Properties).EndInit();
            singleLinePanel.ResumeLayout(false);
            singleLinePanel.PerformLayout();
            multiLinePanel.ResumeLayout(false);
            multiLinePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)multiLineRowsControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)multiLineRowsControl).EndInit();
            numericPanel.ResumeLayout(false);
            numericPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericAllowFloatCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericMaxControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericMaxControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericMinControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericMinControl).EndInit();
            selectPanel.ResumeLayout(false);
            selectPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)showEmptyCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)selectAllowCustomValuesCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)selectListValuesTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)selectListValuesTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
