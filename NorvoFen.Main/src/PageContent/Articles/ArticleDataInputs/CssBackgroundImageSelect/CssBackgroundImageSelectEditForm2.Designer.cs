namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
    partial class CssBackgroundImageSelectEditForm2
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CssBackgroundImageSelectEditForm2));
            this.panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.buttonExpandCollapse = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            this.myLabelControl9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.placeholderBackColorActive = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.labelColor = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.previewControl = new NorvoFen.Main.Html.CefSharpSimple.SimpleCefBrowser();
            this.positionYValueSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.positionXValueSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.positionYUnitComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.positionXUnitComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.sizeComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.belowPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.repeatXCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.fixCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.repeatYCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sizeAdditionalPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            this.sizeYSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.sizeXSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.sizeYUnitComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.sizeXUnitComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl8 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonBottomRight = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonRight = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonTopRight = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonBottom = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonCenterMiddle = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonTop = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonBottomLeft = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonLeft = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.buttonTopLeft = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageNameControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelPosition = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonDeleteImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonSelectImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonEditImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.changedTimer = new System.Windows.Forms.Timer(this.components);
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYValueSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYValueSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXValueSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXValueSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowPanel)).BeginInit();
            this.belowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fixCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeAdditionalPanel)).BeginInit();
            this.sizeAdditionalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.buttonExpandCollapse);
            this.panel1.Controls.Add(this.myLabelControl9);
            this.panel1.Controls.Add(this.placeholderBackColorActive);
            this.panel1.Controls.Add(this.labelColor);
            this.panel1.Controls.Add(this.previewControl);
            this.panel1.Controls.Add(this.positionYValueSpinEdit);
            this.panel1.Controls.Add(this.positionXValueSpinEdit);
            this.panel1.Controls.Add(this.positionYUnitComboBox);
            this.panel1.Controls.Add(this.positionXUnitComboBox);
            this.panel1.Controls.Add(this.sizeComboBox);
            this.panel1.Controls.Add(this.belowPanel);
            this.panel1.Controls.Add(this.sizeAdditionalPanel);
            this.panel1.Controls.Add(this.buttonBottomRight);
            this.panel1.Controls.Add(this.buttonRight);
            this.panel1.Controls.Add(this.buttonTopRight);
            this.panel1.Controls.Add(this.buttonBottom);
            this.panel1.Controls.Add(this.buttonCenterMiddle);
            this.panel1.Controls.Add(this.buttonTop);
            this.panel1.Controls.Add(this.buttonBottomLeft);
            this.panel1.Controls.Add(this.buttonLeft);
            this.panel1.Controls.Add(this.buttonTopLeft);
            this.panel1.Controls.Add(this.myLabelControl3);
            this.panel1.Controls.Add(this.myLabelControl5);
            this.panel1.Controls.Add(this.myLabelControl4);
            this.panel1.Controls.Add(this.imageNameControl);
            this.panel1.Controls.Add(this.labelPosition);
            this.panel1.Controls.Add(this.buttonDeleteImage);
            this.panel1.Controls.Add(this.buttonSelectImage);
            this.panel1.Controls.Add(this.buttonEditImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(16);
            this.panel1.Size = new System.Drawing.Size(792, 389);
            this.panel1.TabIndex = 0;
            // 
            // buttonExpandCollapse
            // 
            this.buttonExpandCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExpandCollapse.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonExpandCollapse.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonExpandCollapse.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonExpandCollapse.ImageOptions.SvgImage")));
            this.buttonExpandCollapse.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonExpandCollapse.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonExpandCollapse.Location = new System.Drawing.Point(380, 345);
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExpandCollapse.Size = new System.Drawing.Size(26, 26);
            this.buttonExpandCollapse.TabIndex = 8;
            this.buttonExpandCollapse.TabStop = false;
            this.buttonExpandCollapse.ToolTip = "Mehr";
            this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // myLabelControl9
            // 
            this.myLabelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl9.Appearance.Options.UseFont = true;
            this.myLabelControl9.Appearance.Options.UseForeColor = true;
            this.myLabelControl9.IsGrayed = false;
            this.myLabelControl9.Location = new System.Drawing.Point(16, 57);
            this.myLabelControl9.Name = "myLabelControl9";
            this.myLabelControl9.Size = new System.Drawing.Size(25, 19);
            this.myLabelControl9.TabIndex = 2;
            this.myLabelControl9.Text = "Bild:";
            // 
            // placeholderBackColorActive
            // 
            this.placeholderBackColorActive.EditValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.placeholderBackColorActive.Location = new System.Drawing.Point(61, 16);
            this.placeholderBackColorActive.Name = "placeholderBackColorActive";
            this.placeholderBackColorActive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
            this.placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBackColorActive.Properties.AutoHeight = false;
            this.placeholderBackColorActive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.placeholderBackColorActive.Properties.IsFloatValue = false;
            this.placeholderBackColorActive.Properties.Mask.EditMask = "N00";
            this.placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.placeholderBackColorActive.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.placeholderBackColorActive.Size = new System.Drawing.Size(347, 30);
            this.placeholderBackColorActive.TabIndex = 1;
            this.placeholderBackColorActive.ToolTip = "Width";
            // 
            // labelColor
            // 
            this.labelColor.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelColor.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelColor.Appearance.Options.UseFont = true;
            this.labelColor.Appearance.Options.UseForeColor = true;
            this.labelColor.IsGrayed = false;
            this.labelColor.Location = new System.Drawing.Point(16, 21);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(37, 19);
            this.labelColor.TabIndex = 0;
            this.labelColor.Text = "Farbe:";
            // 
            // previewControl
            // 
            this.previewControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.previewControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.previewControl.Location = new System.Drawing.Point(61, 54);
            this.previewControl.Name = "previewControl";
            this.previewControl.Padding = new System.Windows.Forms.Padding(1);
            this.previewControl.Size = new System.Drawing.Size(347, 286);
            this.previewControl.TabIndex = 3;
            // 
            // positionYValueSpinEdit
            // 
            this.positionYValueSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.positionYValueSpinEdit.Location = new System.Drawing.Point(642, 91);
            this.positionYValueSpinEdit.Name = "positionYValueSpinEdit";
            this.positionYValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.positionYValueSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.positionYValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.positionYValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.positionYValueSpinEdit.Properties.AutoHeight = false;
            this.positionYValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.positionYValueSpinEdit.Properties.Mask.EditMask = "f2";
            this.positionYValueSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.positionYValueSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.positionYValueSpinEdit.Size = new System.Drawing.Size(73, 30);
            this.positionYValueSpinEdit.TabIndex = 23;
            this.positionYValueSpinEdit.EditValueChanged += new System.EventHandler(this.positionYValueSpinEdit_EditValueChanged);
            // 
            // positionXValueSpinEdit
            // 
            this.positionXValueSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.positionXValueSpinEdit.Location = new System.Drawing.Point(642, 54);
            this.positionXValueSpinEdit.Name = "positionXValueSpinEdit";
            this.positionXValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.positionXValueSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.positionXValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.positionXValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.positionXValueSpinEdit.Properties.AutoHeight = false;
            this.positionXValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.positionXValueSpinEdit.Properties.Mask.EditMask = "f2";
            this.positionXValueSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.positionXValueSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.positionXValueSpinEdit.Size = new System.Drawing.Size(73, 30);
            this.positionXValueSpinEdit.TabIndex = 20;
            this.positionXValueSpinEdit.EditValueChanged += new System.EventHandler(this.positionXValueSpinEdit_EditValueChanged);
            // 
            // positionYUnitComboBox
            // 
            this.positionYUnitComboBox.CueText = null;
            this.positionYUnitComboBox.DisplayMember = null;
            this.positionYUnitComboBox.Location = new System.Drawing.Point(716, 91);
            this.positionYUnitComboBox.Name = "positionYUnitComboBox";
            this.positionYUnitComboBox.Properties.AllowFocused = false;
            this.positionYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.positionYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.positionYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.positionYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.positionYUnitComboBox.Properties.AutoHeight = false;
            this.positionYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.positionYUnitComboBox.Properties.DropDownRows = 20;
            this.positionYUnitComboBox.Properties.Items.AddRange(new object[] {
            "px",
            "%",
            "em"});
            this.positionYUnitComboBox.Properties.NullValuePrompt = null;
            this.positionYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.positionYUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.positionYUnitComboBox.TabIndex = 24;
            this.positionYUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.positionYUnitComboBox_SelectedIndexChanged);
            // 
            // positionXUnitComboBox
            // 
            this.positionXUnitComboBox.CueText = null;
            this.positionXUnitComboBox.DisplayMember = null;
            this.positionXUnitComboBox.Location = new System.Drawing.Point(716, 54);
            this.positionXUnitComboBox.Name = "positionXUnitComboBox";
            this.positionXUnitComboBox.Properties.AllowFocused = false;
            this.positionXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.positionXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.positionXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.positionXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.positionXUnitComboBox.Properties.AutoHeight = false;
            this.positionXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.positionXUnitComboBox.Properties.DropDownRows = 20;
            this.positionXUnitComboBox.Properties.Items.AddRange(new object[] {
            "px",
            "%",
            "em"});
            this.positionXUnitComboBox.Properties.NullValuePrompt = null;
            this.positionXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.positionXUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.positionXUnitComboBox.TabIndex = 21;
            this.positionXUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.positionXUnitComboBox_SelectedIndexChanged);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.CueText = null;
            this.sizeComboBox.DisplayMember = null;
            this.sizeComboBox.Location = new System.Drawing.Point(523, 158);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Properties.AllowFocused = false;
            this.sizeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sizeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeComboBox.Properties.AutoHeight = false;
            this.sizeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeComboBox.Properties.DropDownRows = 20;
            this.sizeComboBox.Properties.Items.AddRange(new object[] {
            "cover",
            "contain",
            "size"});
            this.sizeComboBox.Properties.NullValuePrompt = null;
            this.sizeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeComboBox.Size = new System.Drawing.Size(157, 30);
            this.sizeComboBox.TabIndex = 26;
            this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            // 
            // belowPanel
            // 
            this.belowPanel.BackColor = System.Drawing.Color.Transparent;
            this.belowPanel.Controls.Add(this.myLabelControl1);
            this.belowPanel.Controls.Add(this.myLabelControl2);
            this.belowPanel.Controls.Add(this.repeatXCheckEdit);
            this.belowPanel.Controls.Add(this.fixCheckEdit);
            this.belowPanel.Controls.Add(this.repeatYCheckEdit);
            this.belowPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.belowPanel.Location = new System.Drawing.Point(434, 281);
            this.belowPanel.Name = "belowPanel";
            this.belowPanel.Size = new System.Drawing.Size(337, 60);
            this.belowPanel.TabIndex = 28;
            this.belowPanel.Tag = "";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(80, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Wiederholen:";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(0, 33);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(43, 19);
            this.myLabelControl2.TabIndex = 3;
            this.myLabelControl2.Text = "Attach:";
            // 
            // repeatXCheckEdit
            // 
            this.repeatXCheckEdit.Location = new System.Drawing.Point(89, 0);
            this.repeatXCheckEdit.Name = "repeatXCheckEdit";
            this.repeatXCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatXCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatXCheckEdit.Properties.AutoWidth = true;
            this.repeatXCheckEdit.Properties.Caption = "Horizontal";
            this.repeatXCheckEdit.Size = new System.Drawing.Size(86, 19);
            this.repeatXCheckEdit.TabIndex = 1;
            this.repeatXCheckEdit.CheckedChanged += new System.EventHandler(this.repeatXCheckEdit_CheckedChanged);
            // 
            // fixCheckEdit
            // 
            this.fixCheckEdit.Location = new System.Drawing.Point(89, 33);
            this.fixCheckEdit.Name = "fixCheckEdit";
            this.fixCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fixCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.fixCheckEdit.Properties.AutoWidth = true;
            this.fixCheckEdit.Properties.Caption = "Fix";
            this.fixCheckEdit.Size = new System.Drawing.Size(39, 19);
            this.fixCheckEdit.TabIndex = 4;
            this.fixCheckEdit.CheckedChanged += new System.EventHandler(this.fixCheckEdit_CheckedChanged);
            // 
            // repeatYCheckEdit
            // 
            this.repeatYCheckEdit.Location = new System.Drawing.Point(189, 0);
            this.repeatYCheckEdit.Name = "repeatYCheckEdit";
            this.repeatYCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatYCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatYCheckEdit.Properties.AutoWidth = true;
            this.repeatYCheckEdit.Properties.Caption = "Vertikal";
            this.repeatYCheckEdit.Size = new System.Drawing.Size(69, 19);
            this.repeatYCheckEdit.TabIndex = 2;
            this.repeatYCheckEdit.CheckedChanged += new System.EventHandler(this.repeatYCheckEdit_CheckedChanged);
            // 
            // sizeAdditionalPanel
            // 
            this.sizeAdditionalPanel.BackColor = System.Drawing.Color.Transparent;
            this.sizeAdditionalPanel.Controls.Add(this.sizeYSpinEdit);
            this.sizeAdditionalPanel.Controls.Add(this.sizeXSpinEdit);
            this.sizeAdditionalPanel.Controls.Add(this.sizeYUnitComboBox);
            this.sizeAdditionalPanel.Controls.Add(this.sizeXUnitComboBox);
            this.sizeAdditionalPanel.Controls.Add(this.myLabelControl8);
            this.sizeAdditionalPanel.Controls.Add(this.myLabelControl7);
            this.sizeAdditionalPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeAdditionalPanel.Location = new System.Drawing.Point(434, 196);
            this.sizeAdditionalPanel.Name = "sizeAdditionalPanel";
            this.sizeAdditionalPanel.Size = new System.Drawing.Size(337, 69);
            this.sizeAdditionalPanel.TabIndex = 27;
            this.sizeAdditionalPanel.Tag = "";
            // 
            // sizeYSpinEdit
            // 
            this.sizeYSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeYSpinEdit.Location = new System.Drawing.Point(89, 37);
            this.sizeYSpinEdit.Name = "sizeYSpinEdit";
            this.sizeYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeYSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sizeYSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYSpinEdit.Properties.AutoHeight = false;
            this.sizeYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeYSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeYSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeYSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeYSpinEdit.Size = new System.Drawing.Size(76, 30);
            this.sizeYSpinEdit.TabIndex = 3;
            this.sizeYSpinEdit.EditValueChanged += new System.EventHandler(this.sizeYSpinEdit_EditValueChanged);
            // 
            // sizeXSpinEdit
            // 
            this.sizeXSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeXSpinEdit.Location = new System.Drawing.Point(89, 0);
            this.sizeXSpinEdit.Name = "sizeXSpinEdit";
            this.sizeXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeXSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sizeXSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXSpinEdit.Properties.AutoHeight = false;
            this.sizeXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeXSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeXSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeXSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeXSpinEdit.Size = new System.Drawing.Size(76, 30);
            this.sizeXSpinEdit.TabIndex = 0;
            this.sizeXSpinEdit.EditValueChanged += new System.EventHandler(this.sizeXSpinEdit_EditValueChanged);
            // 
            // sizeYUnitComboBox
            // 
            this.sizeYUnitComboBox.CueText = null;
            this.sizeYUnitComboBox.DisplayMember = null;
            this.sizeYUnitComboBox.Location = new System.Drawing.Point(166, 37);
            this.sizeYUnitComboBox.Name = "sizeYUnitComboBox";
            this.sizeYUnitComboBox.Properties.AllowFocused = false;
            this.sizeYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYUnitComboBox.Properties.AutoHeight = false;
            this.sizeYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeYUnitComboBox.Properties.DropDownRows = 20;
            this.sizeYUnitComboBox.Properties.Items.AddRange(new object[] {
            "px",
            "%",
            "em",
            "auto"});
            this.sizeYUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeYUnitComboBox.Size = new System.Drawing.Size(80, 30);
            this.sizeYUnitComboBox.TabIndex = 4;
            this.sizeYUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeYUnitComboBox_SelectedIndexChanged);
            // 
            // sizeXUnitComboBox
            // 
            this.sizeXUnitComboBox.CueText = null;
            this.sizeXUnitComboBox.DisplayMember = null;
            this.sizeXUnitComboBox.Location = new System.Drawing.Point(166, 0);
            this.sizeXUnitComboBox.Name = "sizeXUnitComboBox";
            this.sizeXUnitComboBox.Properties.AllowFocused = false;
            this.sizeXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXUnitComboBox.Properties.AutoHeight = false;
            this.sizeXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeXUnitComboBox.Properties.DropDownRows = 20;
            this.sizeXUnitComboBox.Properties.Items.AddRange(new object[] {
            "px",
            "%",
            "em",
            "auto"});
            this.sizeXUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeXUnitComboBox.Size = new System.Drawing.Size(80, 30);
            this.sizeXUnitComboBox.TabIndex = 1;
            this.sizeXUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeXUnitComboBox_SelectedIndexChanged);
            // 
            // myLabelControl8
            // 
            this.myLabelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl8.Appearance.Options.UseFont = true;
            this.myLabelControl8.Appearance.Options.UseForeColor = true;
            this.myLabelControl8.IsGrayed = false;
            this.myLabelControl8.Location = new System.Drawing.Point(253, 42);
            this.myLabelControl8.Name = "myLabelControl8";
            this.myLabelControl8.Size = new System.Drawing.Size(8, 19);
            this.myLabelControl8.TabIndex = 5;
            this.myLabelControl8.Text = "Y";
            // 
            // myLabelControl7
            // 
            this.myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl7.Appearance.Options.UseFont = true;
            this.myLabelControl7.Appearance.Options.UseForeColor = true;
            this.myLabelControl7.IsGrayed = false;
            this.myLabelControl7.Location = new System.Drawing.Point(253, 5);
            this.myLabelControl7.Name = "myLabelControl7";
            this.myLabelControl7.Size = new System.Drawing.Size(8, 19);
            this.myLabelControl7.TabIndex = 2;
            this.myLabelControl7.Text = "X";
            // 
            // buttonBottomRight
            // 
            this.buttonBottomRight.AllowFocus = false;
            this.buttonBottomRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonBottomRight.Appearance.Options.UseFont = true;
            this.buttonBottomRight.GroupIndex = 1;
            this.buttonBottomRight.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonBottomRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonBottomRight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonBottomRight.ImageOptions.SvgImage")));
            this.buttonBottomRight.Location = new System.Drawing.Point(581, 113);
            this.buttonBottomRight.Name = "buttonBottomRight";
            this.buttonBottomRight.Size = new System.Drawing.Size(26, 26);
            this.buttonBottomRight.TabIndex = 18;
            this.buttonBottomRight.TabStop = false;
            this.buttonBottomRight.Tag = "100|100";
            this.buttonBottomRight.WantDrawFocusRectangle = false;
            this.buttonBottomRight.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.AllowFocus = false;
            this.buttonRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonRight.Appearance.Options.UseFont = true;
            this.buttonRight.GroupIndex = 1;
            this.buttonRight.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonRight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonRight.ImageOptions.SvgImage")));
            this.buttonRight.Location = new System.Drawing.Point(581, 84);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(26, 26);
            this.buttonRight.TabIndex = 15;
            this.buttonRight.TabStop = false;
            this.buttonRight.Tag = "100|50";
            this.buttonRight.WantDrawFocusRectangle = false;
            this.buttonRight.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonTopRight
            // 
            this.buttonTopRight.AllowFocus = false;
            this.buttonTopRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonTopRight.Appearance.Options.UseFont = true;
            this.buttonTopRight.GroupIndex = 1;
            this.buttonTopRight.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonTopRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonTopRight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonTopRight.ImageOptions.SvgImage")));
            this.buttonTopRight.Location = new System.Drawing.Point(581, 55);
            this.buttonTopRight.Name = "buttonTopRight";
            this.buttonTopRight.Size = new System.Drawing.Size(26, 26);
            this.buttonTopRight.TabIndex = 12;
            this.buttonTopRight.TabStop = false;
            this.buttonTopRight.Tag = "100|0";
            this.buttonTopRight.WantDrawFocusRectangle = false;
            this.buttonTopRight.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonBottom
            // 
            this.buttonBottom.AllowFocus = false;
            this.buttonBottom.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonBottom.Appearance.Options.UseFont = true;
            this.buttonBottom.GroupIndex = 1;
            this.buttonBottom.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonBottom.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonBottom.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonBottom.ImageOptions.SvgImage")));
            this.buttonBottom.Location = new System.Drawing.Point(552, 113);
            this.buttonBottom.Name = "buttonBottom";
            this.buttonBottom.Size = new System.Drawing.Size(26, 26);
            this.buttonBottom.TabIndex = 17;
            this.buttonBottom.TabStop = false;
            this.buttonBottom.Tag = "50|100";
            this.buttonBottom.WantDrawFocusRectangle = false;
            this.buttonBottom.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonCenterMiddle
            // 
            this.buttonCenterMiddle.AllowFocus = false;
            this.buttonCenterMiddle.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCenterMiddle.Appearance.Options.UseFont = true;
            this.buttonCenterMiddle.GroupIndex = 1;
            this.buttonCenterMiddle.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCenterMiddle.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonCenterMiddle.Location = new System.Drawing.Point(552, 84);
            this.buttonCenterMiddle.Name = "buttonCenterMiddle";
            this.buttonCenterMiddle.Size = new System.Drawing.Size(26, 26);
            this.buttonCenterMiddle.TabIndex = 14;
            this.buttonCenterMiddle.TabStop = false;
            this.buttonCenterMiddle.Tag = "50|50";
            this.buttonCenterMiddle.Text = "·";
            this.buttonCenterMiddle.WantDrawFocusRectangle = false;
            this.buttonCenterMiddle.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonTop
            // 
            this.buttonTop.AllowFocus = false;
            this.buttonTop.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonTop.Appearance.Options.UseFont = true;
            this.buttonTop.GroupIndex = 1;
            this.buttonTop.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonTop.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonTop.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonTop.ImageOptions.SvgImage")));
            this.buttonTop.Location = new System.Drawing.Point(552, 55);
            this.buttonTop.Name = "buttonTop";
            this.buttonTop.Size = new System.Drawing.Size(26, 26);
            this.buttonTop.TabIndex = 11;
            this.buttonTop.TabStop = false;
            this.buttonTop.Tag = "50|0";
            this.buttonTop.WantDrawFocusRectangle = false;
            this.buttonTop.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonBottomLeft
            // 
            this.buttonBottomLeft.AllowFocus = false;
            this.buttonBottomLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonBottomLeft.Appearance.Options.UseFont = true;
            this.buttonBottomLeft.GroupIndex = 1;
            this.buttonBottomLeft.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonBottomLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonBottomLeft.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonBottomLeft.ImageOptions.SvgImage")));
            this.buttonBottomLeft.Location = new System.Drawing.Point(523, 113);
            this.buttonBottomLeft.Name = "buttonBottomLeft";
            this.buttonBottomLeft.Size = new System.Drawing.Size(26, 26);
            this.buttonBottomLeft.TabIndex = 16;
            this.buttonBottomLeft.TabStop = false;
            this.buttonBottomLeft.Tag = "0|100";
            this.buttonBottomLeft.WantDrawFocusRectangle = false;
            this.buttonBottomLeft.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.AllowFocus = false;
            this.buttonLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonLeft.Appearance.Options.UseFont = true;
            this.buttonLeft.GroupIndex = 1;
            this.buttonLeft.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonLeft.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonLeft.ImageOptions.SvgImage")));
            this.buttonLeft.Location = new System.Drawing.Point(523, 84);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(26, 26);
            this.buttonLeft.TabIndex = 13;
            this.buttonLeft.TabStop = false;
            this.buttonLeft.Tag = "0|50";
            this.buttonLeft.WantDrawFocusRectangle = false;
            this.buttonLeft.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // buttonTopLeft
            // 
            this.buttonTopLeft.AllowFocus = false;
            this.buttonTopLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonTopLeft.Appearance.Options.UseFont = true;
            this.buttonTopLeft.GroupIndex = 1;
            this.buttonTopLeft.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonTopLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonTopLeft.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonTopLeft.ImageOptions.SvgImage")));
            this.buttonTopLeft.Location = new System.Drawing.Point(523, 55);
            this.buttonTopLeft.Name = "buttonTopLeft";
            this.buttonTopLeft.Size = new System.Drawing.Size(26, 26);
            this.buttonTopLeft.TabIndex = 10;
            this.buttonTopLeft.TabStop = false;
            this.buttonTopLeft.Tag = "0|0";
            this.buttonTopLeft.WantDrawFocusRectangle = false;
            this.buttonTopLeft.Click += new System.EventHandler(this.buttonPosition_Click);
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(434, 164);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(41, 19);
            this.myLabelControl3.TabIndex = 25;
            this.myLabelControl3.Text = "Größe:";
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(623, 96);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(11, 19);
            this.myLabelControl5.TabIndex = 22;
            this.myLabelControl5.Text = "Y:";
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(623, 59);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(11, 19);
            this.myLabelControl4.TabIndex = 19;
            this.myLabelControl4.Text = "X:";
            // 
            // imageNameControl
            // 
            this.imageNameControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imageNameControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.imageNameControl.Appearance.Options.UseFont = true;
            this.imageNameControl.Appearance.Options.UseForeColor = true;
            this.imageNameControl.Appearance.Options.UseTextOptions = true;
            this.imageNameControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.imageNameControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.imageNameControl.IsGrayed = true;
            this.imageNameControl.Location = new System.Drawing.Point(161, 350);
            this.imageNameControl.Name = "imageNameControl";
            this.imageNameControl.Size = new System.Drawing.Size(204, 19);
            this.imageNameControl.TabIndex = 7;
            this.imageNameControl.Text = "<NAME>";
            // 
            // labelPosition
            // 
            this.labelPosition.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelPosition.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelPosition.Appearance.Options.UseFont = true;
            this.labelPosition.Appearance.Options.UseForeColor = true;
            this.labelPosition.IsGrayed = false;
            this.labelPosition.Location = new System.Drawing.Point(434, 55);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(52, 19);
            this.labelPosition.TabIndex = 9;
            this.labelPosition.Text = "Position:";
            // 
            // buttonDeleteImage
            // 
            this.buttonDeleteImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDeleteImage.Appearance.Options.UseFont = true;
            this.buttonDeleteImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDeleteImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonDeleteImage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDeleteImage.ImageOptions.SvgImage")));
            this.buttonDeleteImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDeleteImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDeleteImage.Location = new System.Drawing.Point(119, 346);
            this.buttonDeleteImage.Name = "buttonDeleteImage";
            this.buttonDeleteImage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonDeleteImage.Size = new System.Drawing.Size(26, 26);
            this.buttonDeleteImage.TabIndex = 6;
            this.buttonDeleteImage.TabStop = false;
            this.buttonDeleteImage.ToolTip = "Kein Bild";
            this.buttonDeleteImage.Click += new System.EventHandler(this.buttonDeleteImage_Click);
            // 
            // buttonSelectImage
            // 
            this.buttonSelectImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonSelectImage.Appearance.Options.UseFont = true;
            this.buttonSelectImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonSelectImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonSelectImage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonSelectImage.ImageOptions.SvgImage")));
            this.buttonSelectImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonSelectImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonSelectImage.Location = new System.Drawing.Point(90, 346);
            this.buttonSelectImage.Name = "buttonSelectImage";
            this.buttonSelectImage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonSelectImage.Size = new System.Drawing.Size(26, 26);
            this.buttonSelectImage.TabIndex = 5;
            this.buttonSelectImage.TabStop = false;
            this.buttonSelectImage.ToolTip = "Bild auswählen";
            this.buttonSelectImage.Click += new System.EventHandler(this.buttonSelectImage_Click);
            // 
            // buttonEditImage
            // 
            this.buttonEditImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonEditImage.Appearance.Options.UseFont = true;
            this.buttonEditImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonEditImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonEditImage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditImage.ImageOptions.SvgImage")));
            this.buttonEditImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonEditImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonEditImage.Location = new System.Drawing.Point(61, 346);
            this.buttonEditImage.Name = "buttonEditImage";
            this.buttonEditImage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonEditImage.Size = new System.Drawing.Size(26, 26);
            this.buttonEditImage.TabIndex = 4;
            this.buttonEditImage.TabStop = false;
            this.buttonEditImage.ToolTip = "Bearbeiten";
            this.buttonEditImage.Click += new System.EventHandler(this.buttonEditImage_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 390);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(792, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(678, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(579, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // changedTimer
            // 
            this.changedTimer.Interval = 200;
            this.changedTimer.Tick += new System.EventHandler(this.changedTimer_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(792, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // CssBackgroundImageSelectEditForm2
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(792, 434);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CssBackgroundImageSelectEditForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hintergrundbild";
            this.Load += new System.EventHandler(this.CssBackgroundImageSelectEditForm2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CssBackgroundImageSelectEditForm2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYValueSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYValueSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXValueSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXValueSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.belowPanel)).EndInit();
            this.belowPanel.ResumeLayout(false);
            this.belowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fixCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeAdditionalPanel)).EndInit();
            this.sizeAdditionalPanel.ResumeLayout(false);
            this.sizeAdditionalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonSelectImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonEditImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDeleteImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTopLeft;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelPosition;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottomRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTopRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottom;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonCenterMiddle;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTop;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottomLeft;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonLeft;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl sizeAdditionalPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit repeatYCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit fixCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit repeatXCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionXUnitComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionYUnitComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeYUnitComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeXUnitComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit positionYValueSpinEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit positionXValueSpinEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit sizeYSpinEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit sizeXSpinEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit placeholderBackColorActive;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelColor;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl belowPanel;
        private NorvoFen.Main.Html.CefSharpSimple.SimpleCefBrowser previewControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl imageNameControl;
        private System.Windows.Forms.Timer changedTimer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl9;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonExpandCollapse;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
