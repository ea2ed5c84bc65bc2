namespace NorvoFen.Main.Shop.PaymentMethods.ViaVorkasse
{
    partial class ShopPaymentMethodViaVorkasseCoreEditControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPaymentMethodViaVorkasseCoreEditControl));
            this.amountControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.amountKindControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.vatFactorComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl11 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelBoldControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.myLabelControl15 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.invoiceBankNameTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl13 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.invoiceBicTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl14 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.invoiceIbanTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // amountControl
            // 
            this.amountControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.amountControl.Location = new System.Drawing.Point(24, 96);
            this.amountControl.Name = "amountControl";
            this.amountControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountControl.Properties.Appearance.Options.UseFont = true;
            this.amountControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.amountControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.amountControl.Properties.AutoHeight = false;
            this.amountControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.amountControl.Size = new System.Drawing.Size(87, 30);
            this.amountControl.TabIndex = 2;
            this.amountControl.EditValueChanged += new System.EventHandler(this.amountControl_EditValueChanged);
            // 
            // amountKindControl
            // 
            this.amountKindControl.CueText = null;
            this.amountKindControl.DisplayMember = null;
            this.amountKindControl.Location = new System.Drawing.Point(114, 96);
            this.amountKindControl.Name = "amountKindControl";
            this.amountKindControl.Properties.AllowFocused = false;
            this.amountKindControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountKindControl.Properties.Appearance.Options.UseFont = true;
            this.amountKindControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.amountKindControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.amountKindControl.Properties.AutoHeight = false;
            this.amountKindControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.amountKindControl.Properties.DropDownRows = 20;
            this.amountKindControl.Properties.NullValuePrompt = null;
            this.amountKindControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.amountKindControl.Size = new System.Drawing.Size(70, 30);
            this.amountKindControl.TabIndex = 3;
            this.amountKindControl.SelectedIndexChanged += new System.EventHandler(this.amountKindControl_SelectedIndexChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(24, 74);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(46, 19);
            this.myLabelControl1.TabIndex = 1;
            this.myLabelControl1.Text = "Gebühr";
            // 
            // vatFactorComboBox
            // 
            this.vatFactorComboBox.CueText = null;
            this.vatFactorComboBox.DisplayMember = null;
            this.vatFactorComboBox.Location = new System.Drawing.Point(233, 96);
            this.vatFactorComboBox.Name = "vatFactorComboBox";
            this.vatFactorComboBox.Properties.AllowFocused = false;
            this.vatFactorComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
            this.vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.vatFactorComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.vatFactorComboBox.Properties.AutoHeight = false;
            this.vatFactorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vatFactorComboBox.Properties.DropDownRows = 20;
            this.vatFactorComboBox.Properties.NullValuePrompt = null;
            this.vatFactorComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.vatFactorComboBox.Size = new System.Drawing.Size(88, 30);
            this.vatFactorComboBox.TabIndex = 5;
            // 
            // myLabelControl11
            // 
            this.myLabelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl11.Appearance.Options.UseFont = true;
            this.myLabelControl11.Appearance.Options.UseForeColor = true;
            this.myLabelControl11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl11.IsGrayed = false;
            this.myLabelControl11.Location = new System.Drawing.Point(233, 74);
            this.myLabelControl11.Name = "myLabelControl11";
            this.myLabelControl11.Size = new System.Drawing.Size(69, 19);
            this.myLabelControl11.TabIndex = 4;
            this.myLabelControl11.Text = "MwSt.-Satz";
            // 
            // myLabelBoldControl1
            // 
            this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelBoldControl1.Appearance.Options.UseFont = true;
            this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl1.IsGrayed = false;
            this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 27);
            this.myLabelBoldControl1.Name = "myLabelBoldControl1";
            this.myLabelBoldControl1.Size = new System.Drawing.Size(145, 19);
            this.myLabelBoldControl1.TabIndex = 0;
            this.myLabelBoldControl1.Text = "Zahlung per Vorkasse";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(24, 429);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(284, 13);
            this.myLabelControl3.TabIndex = 13;
            this.myLabelControl3.Text = "Die Bankdaten werden auf der Rechnung ausgegeben.";
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(-71, 161);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(581, 1);
            this.separatorLine.TabIndex = 105;
            // 
            // myLabelBoldControl2
            // 
            this.myLabelBoldControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelBoldControl2.Appearance.Options.UseFont = true;
            this.myLabelBoldControl2.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl2.IsGrayed = false;
            this.myLabelBoldControl2.Location = new System.Drawing.Point(24, 187);
            this.myLabelBoldControl2.Name = "myLabelBoldControl2";
            this.myLabelBoldControl2.Size = new System.Drawing.Size(140, 19);
            this.myLabelBoldControl2.TabIndex = 6;
            this.myLabelBoldControl2.Text = "Ihre Bankverbindung";
            // 
            // myLabelControl15
            // 
            this.myLabelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl15.Appearance.Options.UseFont = true;
            this.myLabelControl15.Appearance.Options.UseForeColor = true;
            this.myLabelControl15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl15.IsGrayed = false;
            this.myLabelControl15.Location = new System.Drawing.Point(24, 353);
            this.myLabelControl15.Name = "myLabelControl15";
            this.myLabelControl15.Size = new System.Drawing.Size(30, 19);
            this.myLabelControl15.TabIndex = 11;
            this.myLabelControl15.Text = "Bank";
            // 
            // invoiceBankNameTextEdit
            // 
            this.invoiceBankNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.invoiceBankNameTextEdit.CueText = "Name Ihrer Bank";
            this.invoiceBankNameTextEdit.Location = new System.Drawing.Point(24, 375);
            this.invoiceBankNameTextEdit.Name = "invoiceBankNameTextEdit";
            this.invoiceBankNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.invoiceBankNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.invoiceBankNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.invoiceBankNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.invoiceBankNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.invoiceBankNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.invoiceBankNameTextEdit.Properties.AutoHeight = false;
            this.invoiceBankNameTextEdit.Properties.NullValuePrompt = null;
            this.invoiceBankNameTextEdit.Size = new System.Drawing.Size(441, 30);
            this.invoiceBankNameTextEdit.TabIndex = 12;
            this.invoiceBankNameTextEdit.EditValueChanged += new System.EventHandler(this.invoiceBankNameTextEdit_EditValueChanged);
            // 
            // myLabelControl13
            // 
            this.myLabelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl13.Appearance.Options.UseFont = true;
            this.myLabelControl13.Appearance.Options.UseForeColor = true;
            this.myLabelControl13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl13.IsGrayed = false;
            this.myLabelControl13.Location = new System.Drawing.Point(24, 291);
            this.myLabelControl13.Name = "myLabelControl13";
            this.myLabelControl13.Size = new System.Drawing.Size(21, 19);
            this.myLabelControl13.TabIndex = 9;
            this.myLabelControl13.Text = "BIC";
            // 
            // invoiceBicTextEdit
            // 
            this.invoiceBicTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.invoiceBicTextEdit.CueText = "BIC-Nummer Ihrer Bank";
            this.invoiceBicTextEdit.Location = new System.Drawing.Point(24, 313);
            this.invoiceBicTextEdit.Name = "invoiceBicTextEdit";
            this.invoiceBicTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.invoiceBicTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.invoiceBicTextEdit.Properties.Appearance.Options.UseFont = true;
            this.invoiceBicTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.invoiceBicTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.invoiceBicTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.invoiceBicTextEdit.Properties.AutoHeight = false;
            this.invoiceBicTextEdit.Properties.NullValuePrompt = null;
            this.invoiceBicTextEdit.Size = new System.Drawing.Size(441, 30);
            this.invoiceBicTextEdit.TabIndex = 10;
            this.invoiceBicTextEdit.EditValueChanged += new System.EventHandler(this.invoiceBicTextEdit_EditValueChanged);
            // 
            // myLabelControl14
            // 
            this.myLabelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl14.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl14.Appearance.Options.UseFont = true;
            this.myLabelControl14.Appearance.Options.UseForeColor = true;
            this.myLabelControl14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl14.IsGrayed = false;
            this.myLabelControl14.Location = new System.Drawing.Point(24, 229);
            this.myLabelControl14.Name = "myLabelControl14";
            this.myLabelControl14.Size = new System.Drawing.Size(31, 19);
            this.myLabelControl14.TabIndex = 7;
            this.myLabelControl14.Text = "IBAN";
            // 
            // invoiceIbanTextEdit
            // 
            this.invoiceIbanTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.invoiceIbanTextEdit.CueText = "IBAN-Nummer Ihres Kontos";
            this.invoiceIbanTextEdit.Location = new System.Drawing.Point(24, 251);
            this.invoiceIbanTextEdit.Name = "invoiceIbanTextEdit";
            this.invoiceIbanTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.invoiceIbanTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.invoiceIbanTextEdit.Properties.Appearance.Options.UseFont = true;
            this.invoiceIbanTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.invoiceIbanTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.invoiceIbanTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.invoiceIbanTextEdit.Properties.AutoHeight = false;
            this.invoiceIbanTextEdit.Properties.NullValuePrompt = null;
            this.invoiceIbanTextEdit.Size = new System.Drawing.Size(441, 30);
            this.invoiceIbanTextEdit.TabIndex = 8;
            this.invoiceIbanTextEdit.EditValueChanged += new System.EventHandler(this.invoiceIbanTextEdit_EditValueChanged);
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(446, 190);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 106;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
            // 
            // ShopPaymentMethodViaVorkasseCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.separatorLine);
            this.Controls.Add(this.myLabelBoldControl2);
            this.Controls.Add(this.myLabelControl15);
            this.Controls.Add(this.invoiceBankNameTextEdit);
            this.Controls.Add(this.myLabelControl13);
            this.Controls.Add(this.invoiceBicTextEdit);
            this.Controls.Add(this.myLabelControl14);
            this.Controls.Add(this.invoiceIbanTextEdit);
            this.Controls.Add(this.myLabelBoldControl1);
            this.Controls.Add(this.vatFactorComboBox);
            this.Controls.Add(this.myLabelControl11);
            this.Controls.Add(this.amountControl);
            this.Controls.Add(this.amountKindControl);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ShopPaymentMethodViaVorkasseCoreEditControl";
            this.Padding = new System.Windows.Forms.Padding(24);
            this.Size = new System.Drawing.Size(489, 467);
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit amountControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit amountKindControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit vatFactorComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl11;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl15;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit invoiceBankNameTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl13;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit invoiceBicTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl14;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit invoiceIbanTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
    }
}
