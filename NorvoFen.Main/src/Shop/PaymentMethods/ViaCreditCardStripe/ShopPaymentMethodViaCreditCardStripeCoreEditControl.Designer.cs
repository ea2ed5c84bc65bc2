namespace NorvoFen.Main.Shop.PaymentMethods.ViaCreditCardStripe {
    partial class ShopPaymentMethodViaCreditCardStripeCoreEditControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPaymentMethodViaCreditCardStripeCoreEditControl));
            this.amountControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.amountKindControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.stripeApiKeyTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.stripePublicApiKeyTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.vatFactorComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl11 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.myLabelBoldControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripeApiKeyTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripeApiKeyTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripePublicApiKeyTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripePublicApiKeyTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // amountControl
            // 
            this.amountControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
            this.amountControl.Location = new System.Drawing.Point(24, 93);
            this.amountControl.Name = "amountControl";
            this.amountControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountControl.Properties.Appearance.Options.UseFont = true;
            this.amountControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.amountKindControl.Location = new System.Drawing.Point(114, 93);
            this.amountKindControl.Name = "amountKindControl";
            this.amountKindControl.Properties.AllowFocused = false;
            this.amountKindControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountKindControl.Properties.Appearance.Options.UseFont = true;
            this.amountKindControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(24, 71);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(46, 19);
            this.myLabelControl1.TabIndex = 1;
            this.myLabelControl1.Text = "Gebühr";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(24, 230);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(129, 19);
            this.myLabelControl3.TabIndex = 7;
            this.myLabelControl3.Text = "Öffentlicher Schlüssel";
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(24, 292);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(54, 19);
            this.myLabelControl5.TabIndex = 9;
            this.myLabelControl5.Text = "Schlüssel";
            // 
            // stripeApiKeyTextBox
            // 
            this.stripeApiKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.stripeApiKeyTextBox.CueText = null;
            this.stripeApiKeyTextBox.Location = new System.Drawing.Point(24, 314);
            this.stripeApiKeyTextBox.Name = "stripeApiKeyTextBox";
            this.stripeApiKeyTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stripeApiKeyTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.stripeApiKeyTextBox.Properties.Appearance.Options.UseFont = true;
            this.stripeApiKeyTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.stripeApiKeyTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.stripeApiKeyTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.stripeApiKeyTextBox.Properties.AutoHeight = false;
            this.stripeApiKeyTextBox.Properties.NullValuePrompt = null;
            this.stripeApiKeyTextBox.Size = new System.Drawing.Size(367, 30);
            this.stripeApiKeyTextBox.TabIndex = 10;
            this.stripeApiKeyTextBox.EditValueChanged += new System.EventHandler(this.stripeApiKeyTextBox_EditValueChanged);
            // 
            // stripePublicApiKeyTextBox
            // 
            this.stripePublicApiKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.stripePublicApiKeyTextBox.CueText = null;
            this.stripePublicApiKeyTextBox.Location = new System.Drawing.Point(24, 252);
            this.stripePublicApiKeyTextBox.Name = "stripePublicApiKeyTextBox";
            this.stripePublicApiKeyTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stripePublicApiKeyTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.stripePublicApiKeyTextBox.Properties.Appearance.Options.UseFont = true;
            this.stripePublicApiKeyTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.stripePublicApiKeyTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.stripePublicApiKeyTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.stripePublicApiKeyTextBox.Properties.AutoHeight = false;
            this.stripePublicApiKeyTextBox.Properties.NullValuePrompt = null;
            this.stripePublicApiKeyTextBox.Size = new System.Drawing.Size(367, 30);
            this.stripePublicApiKeyTextBox.TabIndex = 8;
            this.stripePublicApiKeyTextBox.EditValueChanged += new System.EventHandler(this.stripePublicApiKeyTextBox_EditValueChanged);
            // 
            // vatFactorComboBox
            // 
            this.vatFactorComboBox.CueText = null;
            this.vatFactorComboBox.DisplayMember = null;
            this.vatFactorComboBox.Location = new System.Drawing.Point(232, 93);
            this.vatFactorComboBox.Name = "vatFactorComboBox";
            this.vatFactorComboBox.Properties.AllowFocused = false;
            this.vatFactorComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
            this.vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.myLabelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl11.Appearance.Options.UseFont = true;
            this.myLabelControl11.Appearance.Options.UseForeColor = true;
            this.myLabelControl11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl11.IsGrayed = false;
            this.myLabelControl11.Location = new System.Drawing.Point(232, 71);
            this.myLabelControl11.Name = "myLabelControl11";
            this.myLabelControl11.Size = new System.Drawing.Size(69, 19);
            this.myLabelControl11.TabIndex = 4;
            this.myLabelControl11.Text = "MwSt.-Satz";
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(-116, 159);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(590, 1);
            this.separatorLine.TabIndex = 20;
            // 
            // myLabelBoldControl1
            // 
            this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelBoldControl1.Appearance.Options.UseFont = true;
            this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl1.IsGrayed = false;
            this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 184);
            this.myLabelBoldControl1.Name = "myLabelBoldControl1";
            this.myLabelBoldControl1.Size = new System.Drawing.Size(116, 19);
            this.myLabelBoldControl1.TabIndex = 6;
            this.myLabelBoldControl1.Text = "Ihr Stripe-Konto";
            // 
            // myLabelBoldControl2
            // 
            this.myLabelBoldControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelBoldControl2.Appearance.Options.UseFont = true;
            this.myLabelBoldControl2.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl2.IsGrayed = false;
            this.myLabelBoldControl2.Location = new System.Drawing.Point(24, 27);
            this.myLabelBoldControl2.Name = "myLabelBoldControl2";
            this.myLabelBoldControl2.Size = new System.Drawing.Size(161, 19);
            this.myLabelBoldControl2.TabIndex = 0;
            this.myLabelBoldControl2.Text = "Zahlung per Kreditkarte";
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(375, 187);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 94;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
            // 
            // ShopPaymentMethodViaCreditCardStripeCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.separatorLine);
            this.Controls.Add(this.myLabelBoldControl2);
            this.Controls.Add(this.myLabelBoldControl1);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.vatFactorComboBox);
            this.Controls.Add(this.stripeApiKeyTextBox);
            this.Controls.Add(this.myLabelControl11);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.stripePublicApiKeyTextBox);
            this.Controls.Add(this.amountControl);
            this.Controls.Add(this.amountKindControl);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ShopPaymentMethodViaCreditCardStripeCoreEditControl";
            this.Padding = new System.Windows.Forms.Padding(24);
            this.Size = new System.Drawing.Size(415, 370);
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripeApiKeyTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripeApiKeyTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripePublicApiKeyTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripePublicApiKeyTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit amountControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit amountKindControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit stripePublicApiKeyTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit stripeApiKeyTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit vatFactorComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl11;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
    }
}
