namespace NorvoFen.Main.Shop.Settings
{
    public partial class ShopSettingsMainCoreEditControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.addressSingleLineControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.addressMultiLineControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.shopEMailAddressControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.shopPasswordTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.pdfInvoiceControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.invoiceNumberOffsetControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.myLabelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.invoiceLogoControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect.ImageEnterUserControlNew();
            this.myLabelControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressSingleLineControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressSingleLineControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMultiLineControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopPasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopPasswordTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfInvoiceControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberOffsetControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberOffsetControl)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = "Name Ihres Onlineshops";
            this.nameTextBox.Location = new System.Drawing.Point(162, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.MaxLength = 255;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new System.Drawing.Size(418, 30);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_EditValueChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(0, 5);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(76, 19);
            this.myLabelControl2.TabIndex = 0;
            this.myLabelControl2.Text = "Shop-&Name:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 42);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(145, 19);
            this.myLabelControl1.TabIndex = 2;
            this.myLabelControl1.Text = "Adresse für &Brieffenster:";
            // 
            // addressSingleLineControl
            // 
            this.addressSingleLineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressSingleLineControl.CueText = null;
            this.addressSingleLineControl.Location = new System.Drawing.Point(162, 37);
            this.addressSingleLineControl.Name = "addressSingleLineControl";
            this.addressSingleLineControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.addressSingleLineControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.addressSingleLineControl.Properties.Appearance.Options.UseFont = true;
            this.addressSingleLineControl.Properties.Appearance.Options.UseForeColor = true;
            this.addressSingleLineControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.addressSingleLineControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.addressSingleLineControl.Properties.AutoHeight = false;
            this.addressSingleLineControl.Properties.MaxLength = 255;
            this.addressSingleLineControl.Properties.NullValuePrompt = null;
            this.addressSingleLineControl.Size = new System.Drawing.Size(418, 30);
            this.addressSingleLineControl.TabIndex = 3;
            this.addressSingleLineControl.EditValueChanged += new System.EventHandler(this.addressSingleLineControl_EditValueChanged);
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(0, 79);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(137, 19);
            this.myLabelControl3.TabIndex = 4;
            this.myLabelControl3.Text = "Adresse für &Rechnung:";
            // 
            // addressMultiLineControl
            // 
            this.addressMultiLineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressMultiLineControl.CueText = null;
            this.addressMultiLineControl.EditValue = "";
            this.addressMultiLineControl.Location = new System.Drawing.Point(162, 74);
            this.addressMultiLineControl.Name = "addressMultiLineControl";
            this.addressMultiLineControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.addressMultiLineControl.Properties.Appearance.Options.UseFont = true;
            this.addressMultiLineControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.addressMultiLineControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.addressMultiLineControl.Properties.HideSelection = false;
            this.addressMultiLineControl.Properties.NullValuePrompt = null;
            this.addressMultiLineControl.Size = new System.Drawing.Size(418, 103);
            this.addressMultiLineControl.TabIndex = 5;
            this.addressMultiLineControl.EditValueChanged += new System.EventHandler(this.addressMultiLineControl_EditValueChanged);
            // 
            // shopEMailAddressControl
            // 
            this.shopEMailAddressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shopEMailAddressControl.CueText = "Für Empfang und Versand von Bestellungen";
            this.shopEMailAddressControl.Location = new System.Drawing.Point(162, 184);
            this.shopEMailAddressControl.Name = "shopEMailAddressControl";
            this.shopEMailAddressControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shopEMailAddressControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.shopEMailAddressControl.Properties.Appearance.Options.UseFont = true;
            this.shopEMailAddressControl.Properties.Appearance.Options.UseForeColor = true;
            this.shopEMailAddressControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.shopEMailAddressControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.shopEMailAddressControl.Properties.AutoHeight = false;
            this.shopEMailAddressControl.Properties.MaxLength = 255;
            this.shopEMailAddressControl.Properties.NullValuePrompt = null;
            this.shopEMailAddressControl.Size = new System.Drawing.Size(418, 30);
            this.shopEMailAddressControl.TabIndex = 7;
            this.shopEMailAddressControl.EditValueChanged += new System.EventHandler(this.shopEMailAddressControl_EditValueChanged);
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(0, 189);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(96, 19);
            this.myLabelControl4.TabIndex = 6;
            this.myLabelControl4.Text = "&E-Mail-Adresse:";
            // 
            // shopPasswordTextBox
            // 
            this.shopPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shopPasswordTextBox.CueText = "Kennwort für den Zugang zum Adminbereich";
            this.shopPasswordTextBox.Location = new System.Drawing.Point(162, 232);
            this.shopPasswordTextBox.Name = "shopPasswordTextBox";
            this.shopPasswordTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shopPasswordTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.shopPasswordTextBox.Properties.Appearance.Options.UseFont = true;
            this.shopPasswordTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.shopPasswordTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.shopPasswordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.shopPasswordTextBox.Properties.AutoHeight = false;
            this.shopPasswordTextBox.Properties.NullValuePrompt = null;
            this.shopPasswordTextBox.Properties.PasswordChar = '●';
            this.shopPasswordTextBox.Size = new System.Drawing.Size(418, 30);
            this.shopPasswordTextBox.TabIndex = 9;
            this.shopPasswordTextBox.EditValueChanged += new System.EventHandler(this.shopPasswordTextBox_EditValueChanged);
            // 
            // label6
            // 
            this.label6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label6.Appearance.Options.UseBackColor = true;
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Appearance.Options.UseForeColor = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.IsGrayed = false;
            this.label6.Location = new System.Drawing.Point(0, 237);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 19);
            this.label6.TabIndex = 8;
            this.label6.Text = "&Shop-Kennwort:";
            // 
            // pdfInvoiceControl
            // 
            this.pdfInvoiceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pdfInvoiceControl.CueText = null;
            this.pdfInvoiceControl.DisplayMember = null;
            this.pdfInvoiceControl.Location = new System.Drawing.Point(162, 279);
            this.pdfInvoiceControl.Name = "pdfInvoiceControl";
            this.pdfInvoiceControl.Properties.AllowFocused = false;
            this.pdfInvoiceControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pdfInvoiceControl.Properties.Appearance.Options.UseFont = true;
            this.pdfInvoiceControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.pdfInvoiceControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pdfInvoiceControl.Properties.AutoHeight = false;
            this.pdfInvoiceControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pdfInvoiceControl.Properties.DropDownRows = 20;
            this.pdfInvoiceControl.Properties.NullValuePrompt = null;
            this.pdfInvoiceControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.pdfInvoiceControl.Size = new System.Drawing.Size(418, 30);
            this.pdfInvoiceControl.TabIndex = 11;
            this.pdfInvoiceControl.SelectedIndexChanged += new System.EventHandler(this.pdfInvoiceControl_SelectedIndexChanged);
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl5.Appearance.Options.UseBackColor = true;
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(0, 284);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(95, 19);
            this.myLabelControl5.TabIndex = 10;
            this.myLabelControl5.Text = "&PDF-Rechnung:";
            // 
            // invoiceNumberOffsetControl
            // 
            this.invoiceNumberOffsetControl.EditValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.invoiceNumberOffsetControl.Location = new System.Drawing.Point(162, 316);
            this.invoiceNumberOffsetControl.Name = "invoiceNumberOffsetControl";
            this.invoiceNumberOffsetControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.invoiceNumberOffsetControl.Properties.Appearance.Options.UseFont = true;
            this.invoiceNumberOffsetControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.invoiceNumberOffsetControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.invoiceNumberOffsetControl.Properties.AutoHeight = false;
            this.invoiceNumberOffsetControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.invoiceNumberOffsetControl.Properties.IsFloatValue = false;
            this.invoiceNumberOffsetControl.Properties.Mask.EditMask = "N00";
            this.invoiceNumberOffsetControl.Size = new System.Drawing.Size(92, 30);
            this.invoiceNumberOffsetControl.TabIndex = 13;
            this.invoiceNumberOffsetControl.EditValueChanged += new System.EventHandler(this.invoiceNumberOffsetControl_EditValueChanged);
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl6.Appearance.Options.UseBackColor = true;
            this.myLabelControl6.Appearance.Options.UseFont = true;
            this.myLabelControl6.Appearance.Options.UseForeColor = true;
            this.myLabelControl6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl6.IsGrayed = false;
            this.myLabelControl6.Location = new System.Drawing.Point(0, 321);
            this.myLabelControl6.Name = "myLabelControl6";
            this.myLabelControl6.Size = new System.Drawing.Size(137, 19);
            this.myLabelControl6.TabIndex = 12;
            this.myLabelControl6.Text = "Rechnungs-Nr.-&Offset:";
            // 
            // invoiceLogoControl
            // 
            this.invoiceLogoControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.invoiceLogoControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.invoiceLogoControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.invoiceLogoControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.invoiceLogoControl.Appearance.Options.UseBackColor = true;
            this.invoiceLogoControl.Appearance.Options.UseFont = true;
            this.invoiceLogoControl.Appearance.Options.UseForeColor = true;
            this.invoiceLogoControl.IsModified = false;
            this.invoiceLogoControl.Location = new System.Drawing.Point(162, 356);
            this.invoiceLogoControl.Name = "invoiceLogoControl";
            this.invoiceLogoControl.Size = new System.Drawing.Size(418, 157);
            this.invoiceLogoControl.TabIndex = 15;
            this.invoiceLogoControl.ModifyChanged += new System.EventHandler(this.invoiceLogoControl_ModifyChanged);
            // 
            // myLabelControl7
            // 
            this.myLabelControl7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl7.Appearance.Options.UseBackColor = true;
            this.myLabelControl7.Appearance.Options.UseFont = true;
            this.myLabelControl7.Appearance.Options.UseForeColor = true;
            this.myLabelControl7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl7.IsGrayed = false;
            this.myLabelControl7.Location = new System.Drawing.Point(0, 359);
            this.myLabelControl7.Name = "myLabelControl7";
            this.myLabelControl7.Size = new System.Drawing.Size(151, 19);
            this.myLabelControl7.TabIndex = 14;
            this.myLabelControl7.Text = "Logo für PDF-Rechnung:";
            // 
            // ShopSettingsMainCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.invoiceLogoControl);
            this.Controls.Add(this.invoiceNumberOffsetControl);
            this.Controls.Add(this.pdfInvoiceControl);
            this.Controls.Add(this.shopPasswordTextBox);
            this.Controls.Add(this.myLabelControl7);
            this.Controls.Add(this.myLabelControl6);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.shopEMailAddressControl);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.addressMultiLineControl);
            this.Controls.Add(this.addressSingleLineControl);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Name = "ShopSettingsMainCoreEditControl";
            this.Size = new System.Drawing.Size(580, 513);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressSingleLineControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressSingleLineControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMultiLineControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopPasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopPasswordTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfInvoiceControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberOffsetControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberOffsetControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit addressSingleLineControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit addressMultiLineControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit shopEMailAddressControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit shopPasswordTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label6;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit pdfInvoiceControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit invoiceNumberOffsetControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect.ImageEnterUserControlNew invoiceLogoControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
    }
}
