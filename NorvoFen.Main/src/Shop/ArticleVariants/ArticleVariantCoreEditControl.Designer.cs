namespace NorvoFen.Main.Shop.ArticleVariants
{
    partial class ArticleVariantCoreEditControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleVariantCoreEditControl));
            this.priceControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.legalEntityLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.priceLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.articleNumberTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.eanTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.weightControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.labelControl22 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.nonReducedPriceLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.nonReducedPriceControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.imageControl = new NorvoFen.Main.Shop.ArticleVariants.ShopArticleVariantImageEditControl();
            this.legalEntityControl = new NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.grundpreisBasiseinheitLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.grundpreisBasiseinheitValueControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.grundpreisCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.grundpreisMasseinheitLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.grundpreisMasseinheitValueControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.toolTipController = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController(this.components);
            this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.grundpreisMasseinheitUnitControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.grundpreisBasiseinheitUnitControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.grundpreisLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.priceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleNumberTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleNumberTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eanTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eanTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nonReducedPriceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nonReducedPriceControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitUnitControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitUnitControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // priceControl
            // 
            this.priceControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.priceControl.Location = new System.Drawing.Point(126, 61);
            this.priceControl.Name = "priceControl";
            this.priceControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.priceControl.Properties.Appearance.Options.UseFont = true;
            this.priceControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.priceControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.priceControl.Properties.AutoHeight = false;
            this.priceControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.priceControl.Size = new System.Drawing.Size(122, 30);
            this.priceControl.TabIndex = 3;
            this.priceControl.EditValueChanged += new System.EventHandler(this.priceControl_EditValueChanged);
            // 
            // legalEntityLabel
            // 
            this.legalEntityLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntityLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.legalEntityLabel.Appearance.Options.UseFont = true;
            this.legalEntityLabel.Appearance.Options.UseForeColor = true;
            this.legalEntityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.legalEntityLabel.IsGrayed = false;
            this.legalEntityLabel.Location = new System.Drawing.Point(24, 28);
            this.legalEntityLabel.Name = "legalEntityLabel";
            this.legalEntityLabel.Size = new System.Drawing.Size(59, 19);
            this.legalEntityLabel.TabIndex = 0;
            this.legalEntityLabel.Text = "Mandant:";
            // 
            // priceLabel
            // 
            this.priceLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.priceLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.priceLabel.Appearance.Options.UseFont = true;
            this.priceLabel.Appearance.Options.UseForeColor = true;
            this.priceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.priceLabel.IsGrayed = false;
            this.priceLabel.Location = new System.Drawing.Point(24, 66);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(32, 19);
            this.priceLabel.TabIndex = 2;
            this.priceLabel.Text = "Preis:";
            // 
            // articleNumberTextBox
            // 
            this.articleNumberTextBox.CueText = null;
            this.articleNumberTextBox.Location = new System.Drawing.Point(396, 24);
            this.articleNumberTextBox.Name = "articleNumberTextBox";
            this.articleNumberTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleNumberTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.articleNumberTextBox.Properties.Appearance.Options.UseFont = true;
            this.articleNumberTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.articleNumberTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.articleNumberTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.articleNumberTextBox.Properties.AutoHeight = false;
            this.articleNumberTextBox.Properties.MaxLength = 255;
            this.articleNumberTextBox.Properties.NullValuePrompt = null;
            this.articleNumberTextBox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.articleNumberTextBox.Size = new System.Drawing.Size(122, 30);
            this.articleNumberTextBox.TabIndex = 7;
            this.articleNumberTextBox.EditValueChanged += new System.EventHandler(this.articleNumberTextBox_EditValueChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(294, 29);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(94, 19);
            this.myLabelControl2.TabIndex = 6;
            this.myLabelControl2.Text = "Artikelnummer:";
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(294, 65);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(29, 19);
            this.myLabelControl4.TabIndex = 8;
            this.myLabelControl4.Text = "EAN:";
            // 
            // eanTextBox
            // 
            this.eanTextBox.CueText = null;
            this.eanTextBox.Location = new System.Drawing.Point(396, 61);
            this.eanTextBox.Name = "eanTextBox";
            this.eanTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.eanTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.eanTextBox.Properties.Appearance.Options.UseFont = true;
            this.eanTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.eanTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.eanTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.eanTextBox.Properties.AutoHeight = false;
            this.eanTextBox.Properties.MaxLength = 255;
            this.eanTextBox.Properties.NullValuePrompt = null;
            this.eanTextBox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.eanTextBox.Size = new System.Drawing.Size(122, 30);
            this.eanTextBox.TabIndex = 9;
            this.eanTextBox.EditValueChanged += new System.EventHandler(this.eanTextBox_EditValueChanged);
            // 
            // weightControl
            // 
            this.weightControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.weightControl.Location = new System.Drawing.Point(396, 98);
            this.weightControl.Name = "weightControl";
            this.weightControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.weightControl.Properties.Appearance.Options.UseFont = true;
            this.weightControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.weightControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.weightControl.Properties.AutoHeight = false;
            this.weightControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.weightControl.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.weightControl.Size = new System.Drawing.Size(122, 30);
            this.weightControl.TabIndex = 11;
            this.weightControl.EditValueChanged += new System.EventHandler(this.weightControl_EditValueChanged);
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl22.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl22.Appearance.Options.UseFont = true;
            this.labelControl22.Appearance.Options.UseForeColor = true;
            this.labelControl22.IsGrayed = false;
            this.labelControl22.Location = new System.Drawing.Point(294, 103);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(52, 19);
            this.labelControl22.TabIndex = 10;
            this.labelControl22.Text = "Gewicht:";
            // 
            // nonReducedPriceLabel
            // 
            this.nonReducedPriceLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nonReducedPriceLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.nonReducedPriceLabel.Appearance.Options.UseFont = true;
            this.nonReducedPriceLabel.Appearance.Options.UseForeColor = true;
            this.nonReducedPriceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nonReducedPriceLabel.IsGrayed = false;
            this.nonReducedPriceLabel.Location = new System.Drawing.Point(24, 103);
            this.nonReducedPriceLabel.Name = "nonReducedPriceLabel";
            this.nonReducedPriceLabel.Size = new System.Drawing.Size(94, 19);
            this.nonReducedPriceLabel.TabIndex = 4;
            this.nonReducedPriceLabel.Text = "Regulärer Preis:";
            // 
            // nonReducedPriceControl
            // 
            this.nonReducedPriceControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nonReducedPriceControl.Location = new System.Drawing.Point(126, 98);
            this.nonReducedPriceControl.Name = "nonReducedPriceControl";
            this.nonReducedPriceControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nonReducedPriceControl.Properties.Appearance.Options.UseFont = true;
            this.nonReducedPriceControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.nonReducedPriceControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nonReducedPriceControl.Properties.AutoHeight = false;
            this.nonReducedPriceControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nonReducedPriceControl.Size = new System.Drawing.Size(122, 30);
            this.nonReducedPriceControl.TabIndex = 5;
            this.nonReducedPriceControl.EditValueChanged += new System.EventHandler(this.priceControl_EditValueChanged);
            // 
            // imageControl
            // 
            this.imageControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.imageControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imageControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.imageControl.Appearance.Options.UseBackColor = true;
            this.imageControl.Appearance.Options.UseFont = true;
            this.imageControl.Appearance.Options.UseForeColor = true;
            this.imageControl.AutoScrollPositionX = 0;
            this.imageControl.AutoScrollPositionY = 0;
            this.imageControl.Location = new System.Drawing.Point(24, 375);
            this.imageControl.Name = "imageControl";
            this.imageControl.Size = new System.Drawing.Size(544, 73);
            this.imageControl.TabIndex = 22;
            this.imageControl.NeedUpdateUI += new System.EventHandler(this.imageControl_NeedUpdateUI);
            // 
            // legalEntityControl
            // 
            this.legalEntityControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.legalEntityControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntityControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.legalEntityControl.Appearance.Options.UseBackColor = true;
            this.legalEntityControl.Appearance.Options.UseFont = true;
            this.legalEntityControl.Appearance.Options.UseForeColor = true;
            this.legalEntityControl.AutoScrollPositionX = 0;
            this.legalEntityControl.AutoScrollPositionY = 0;
            this.legalEntityControl.Location = new System.Drawing.Point(126, 24);
            this.legalEntityControl.MaximumSize = new System.Drawing.Size(4096, 30);
            this.legalEntityControl.MinimumSize = new System.Drawing.Size(30, 30);
            this.legalEntityControl.Name = "legalEntityControl";
            this.legalEntityControl.Size = new System.Drawing.Size(122, 30);
            this.legalEntityControl.TabIndex = 1;
            this.legalEntityControl.TextHasChanged += new System.EventHandler(this.legalEntityControl_TextHasChanged);
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(-102, 316);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(754, 1);
            this.separatorLine.TabIndex = 20;
            // 
            // myLabelBoldControl1
            // 
            this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelBoldControl1.Appearance.Options.UseFont = true;
            this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl1.IsGrayed = false;
            this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 337);
            this.myLabelBoldControl1.Name = "myLabelBoldControl1";
            this.myLabelBoldControl1.Size = new System.Drawing.Size(26, 19);
            this.myLabelBoldControl1.TabIndex = 21;
            this.myLabelBoldControl1.Text = "Bild";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Location = new System.Drawing.Point(-79, 0);
            this.lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.Size = new System.Drawing.Size(743, 1);
            this.lineUserControl1.TabIndex = 21;
            // 
            // lineUserControl2
            // 
            this.lineUserControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl2.Location = new System.Drawing.Point(-87, 152);
            this.lineUserControl2.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.Size = new System.Drawing.Size(754, 1);
            this.lineUserControl2.TabIndex = 22;
            // 
            // grundpreisBasiseinheitLabel
            // 
            this.grundpreisBasiseinheitLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisBasiseinheitLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.grundpreisBasiseinheitLabel.Appearance.Options.UseFont = true;
            this.grundpreisBasiseinheitLabel.Appearance.Options.UseForeColor = true;
            this.grundpreisBasiseinheitLabel.IsGrayed = false;
            this.grundpreisBasiseinheitLabel.Location = new System.Drawing.Point(294, 240);
            this.grundpreisBasiseinheitLabel.Name = "grundpreisBasiseinheitLabel";
            this.grundpreisBasiseinheitLabel.Size = new System.Drawing.Size(74, 19);
            this.grundpreisBasiseinheitLabel.TabIndex = 17;
            this.grundpreisBasiseinheitLabel.Text = "Basiseinheit:";
            // 
            // grundpreisBasiseinheitValueControl
            // 
            this.grundpreisBasiseinheitValueControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.grundpreisBasiseinheitValueControl.Location = new System.Drawing.Point(294, 262);
            this.grundpreisBasiseinheitValueControl.Name = "grundpreisBasiseinheitValueControl";
            this.grundpreisBasiseinheitValueControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisBasiseinheitValueControl.Properties.Appearance.Options.UseFont = true;
            this.grundpreisBasiseinheitValueControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.grundpreisBasiseinheitValueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.grundpreisBasiseinheitValueControl.Properties.AutoHeight = false;
            this.grundpreisBasiseinheitValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grundpreisBasiseinheitValueControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.grundpreisBasiseinheitValueControl.Size = new System.Drawing.Size(122, 30);
            this.grundpreisBasiseinheitValueControl.TabIndex = 18;
            // 
            // grundpreisCheckEdit
            // 
            this.grundpreisCheckEdit.Location = new System.Drawing.Point(24, 175);
            this.grundpreisCheckEdit.Name = "grundpreisCheckEdit";
            this.grundpreisCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.grundpreisCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.grundpreisCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.grundpreisCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.grundpreisCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.grundpreisCheckEdit.Properties.AutoWidth = true;
            this.grundpreisCheckEdit.Properties.Caption = "Grundpreis für diese Variante anzeigen";
            this.grundpreisCheckEdit.Size = new System.Drawing.Size(261, 19);
            this.grundpreisCheckEdit.TabIndex = 12;
            // 
            // grundpreisMasseinheitLabel
            // 
            this.grundpreisMasseinheitLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisMasseinheitLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.grundpreisMasseinheitLabel.Appearance.Options.UseFont = true;
            this.grundpreisMasseinheitLabel.Appearance.Options.UseForeColor = true;
            this.grundpreisMasseinheitLabel.IsGrayed = false;
            this.grundpreisMasseinheitLabel.Location = new System.Drawing.Point(24, 240);
            this.grundpreisMasseinheitLabel.Name = "grundpreisMasseinheitLabel";
            this.grundpreisMasseinheitLabel.Size = new System.Drawing.Size(127, 19);
            this.grundpreisMasseinheitLabel.TabIndex = 14;
            this.grundpreisMasseinheitLabel.Text = "Maßeinheit Variante:";
            // 
            // grundpreisMasseinheitValueControl
            // 
            this.grundpreisMasseinheitValueControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.grundpreisMasseinheitValueControl.Location = new System.Drawing.Point(24, 262);
            this.grundpreisMasseinheitValueControl.Name = "grundpreisMasseinheitValueControl";
            this.grundpreisMasseinheitValueControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisMasseinheitValueControl.Properties.Appearance.Options.UseFont = true;
            this.grundpreisMasseinheitValueControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.grundpreisMasseinheitValueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.grundpreisMasseinheitValueControl.Properties.AutoHeight = false;
            this.grundpreisMasseinheitValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grundpreisMasseinheitValueControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.grundpreisMasseinheitValueControl.Size = new System.Drawing.Size(122, 30);
            this.grundpreisMasseinheitValueControl.TabIndex = 15;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 50000;
            this.toolTipController.InitialDelay = 200;
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl2.DrawImageSize = new System.Drawing.Size(0, 0);
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(552, 178);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 20;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.toolTipController.SetToolTip(this.mySimpleSvgPictureControl2, "Weitere Infos");
            this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.mySimpleSvgPictureControl2_Click);
            // 
            // grundpreisMasseinheitUnitControl
            // 
            this.grundpreisMasseinheitUnitControl.CueText = null;
            this.grundpreisMasseinheitUnitControl.DisplayMember = null;
            this.grundpreisMasseinheitUnitControl.Location = new System.Drawing.Point(154, 262);
            this.grundpreisMasseinheitUnitControl.Name = "grundpreisMasseinheitUnitControl";
            this.grundpreisMasseinheitUnitControl.Properties.AllowFocused = false;
            this.grundpreisMasseinheitUnitControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisMasseinheitUnitControl.Properties.Appearance.Options.UseFont = true;
            this.grundpreisMasseinheitUnitControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.grundpreisMasseinheitUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.grundpreisMasseinheitUnitControl.Properties.AutoHeight = false;
            this.grundpreisMasseinheitUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grundpreisMasseinheitUnitControl.Properties.DropDownRows = 20;
            this.grundpreisMasseinheitUnitControl.Properties.NullValuePrompt = null;
            this.grundpreisMasseinheitUnitControl.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.grundpreisMasseinheitUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.grundpreisMasseinheitUnitControl.Size = new System.Drawing.Size(94, 30);
            this.grundpreisMasseinheitUnitControl.TabIndex = 16;
            // 
            // grundpreisBasiseinheitUnitControl
            // 
            this.grundpreisBasiseinheitUnitControl.CueText = null;
            this.grundpreisBasiseinheitUnitControl.DisplayMember = null;
            this.grundpreisBasiseinheitUnitControl.Location = new System.Drawing.Point(424, 262);
            this.grundpreisBasiseinheitUnitControl.Name = "grundpreisBasiseinheitUnitControl";
            this.grundpreisBasiseinheitUnitControl.Properties.AllowFocused = false;
            this.grundpreisBasiseinheitUnitControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisBasiseinheitUnitControl.Properties.Appearance.Options.UseFont = true;
            this.grundpreisBasiseinheitUnitControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.grundpreisBasiseinheitUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.grundpreisBasiseinheitUnitControl.Properties.AutoHeight = false;
            this.grundpreisBasiseinheitUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grundpreisBasiseinheitUnitControl.Properties.DropDownRows = 20;
            this.grundpreisBasiseinheitUnitControl.Properties.NullValuePrompt = null;
            this.grundpreisBasiseinheitUnitControl.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.grundpreisBasiseinheitUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.grundpreisBasiseinheitUnitControl.Size = new System.Drawing.Size(94, 30);
            this.grundpreisBasiseinheitUnitControl.TabIndex = 19;
            // 
            // grundpreisLabel
            // 
            this.grundpreisLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grundpreisLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.grundpreisLabel.Appearance.Options.UseFont = true;
            this.grundpreisLabel.Appearance.Options.UseForeColor = true;
            this.grundpreisLabel.IsGrayed = false;
            this.grundpreisLabel.Location = new System.Drawing.Point(24, 208);
            this.grundpreisLabel.Name = "grundpreisLabel";
            this.grundpreisLabel.Size = new System.Drawing.Size(101, 19);
            this.grundpreisLabel.TabIndex = 13;
            this.grundpreisLabel.Text = "Grundpreis: {GP}";
            // 
            // ArticleVariantCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grundpreisLabel);
            this.Controls.Add(this.grundpreisBasiseinheitUnitControl);
            this.Controls.Add(this.grundpreisMasseinheitUnitControl);
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.grundpreisCheckEdit);
            this.Controls.Add(this.lineUserControl2);
            this.Controls.Add(this.lineUserControl1);
            this.Controls.Add(this.separatorLine);
            this.Controls.Add(this.myLabelBoldControl1);
            this.Controls.Add(this.imageControl);
            this.Controls.Add(this.grundpreisMasseinheitValueControl);
            this.Controls.Add(this.grundpreisMasseinheitLabel);
            this.Controls.Add(this.grundpreisBasiseinheitValueControl);
            this.Controls.Add(this.grundpreisBasiseinheitLabel);
            this.Controls.Add(this.weightControl);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.eanTextBox);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.articleNumberTextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.legalEntityControl);
            this.Controls.Add(this.nonReducedPriceControl);
            this.Controls.Add(this.priceControl);
            this.Controls.Add(this.legalEntityLabel);
            this.Controls.Add(this.nonReducedPriceLabel);
            this.Controls.Add(this.priceLabel);
            this.Name = "ArticleVariantCoreEditControl";
            this.Padding = new System.Windows.Forms.Padding(24);
            this.Size = new System.Drawing.Size(595, 475);
            ((System.ComponentModel.ISupportInitialize)(this.priceControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleNumberTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleNumberTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eanTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eanTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nonReducedPriceControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nonReducedPriceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisMasseinheitUnitControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grundpreisBasiseinheitUnitControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl legalEntityControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit priceControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl legalEntityLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl priceLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit articleNumberTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit eanTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit weightControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl22;
        private ShopArticleVariantImageEditControl imageControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl nonReducedPriceLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit nonReducedPriceControl;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl grundpreisBasiseinheitLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit grundpreisBasiseinheitValueControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit grundpreisCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl grundpreisMasseinheitLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit grundpreisMasseinheitValueControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit grundpreisMasseinheitUnitControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit grundpreisBasiseinheitUnitControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl grundpreisLabel;
    }
}
