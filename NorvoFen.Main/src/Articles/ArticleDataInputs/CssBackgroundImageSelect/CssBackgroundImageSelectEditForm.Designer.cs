namespace NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
	partial class CssBackgroundImageSelectEditForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CssBackgroundImageSelectEditForm));
			this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.previewControl = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
			this.positionYValueSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.positionXValueSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.positionYUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.positionXUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.sizeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.belowPanel = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			this.placeholderBackColorActive = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.repeatXCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.fixCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.repeatYCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.sizeAdditionalPanel = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			this.sizeYSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.sizeXSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.sizeYUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.sizeXUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonBottomRight = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonRight = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonTopRight = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonBottom = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonCenterMiddle = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonTop = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonBottomLeft = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonLeft = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.buttonTopLeft = new SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton();
			this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.imageNameControl = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonDeleteImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.buttonSelectImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.buttonEditImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.CmdCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
			this.CmdOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
			this.changedTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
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
			((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).BeginInit();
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
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.buttonDeleteImage);
			this.panel1.Controls.Add(this.buttonSelectImage);
			this.panel1.Controls.Add(this.buttonEditImage);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(16);
			this.panel1.Size = new System.Drawing.Size(754, 360);
			this.panel1.TabIndex = 0;
			// 
			// previewControl
			// 
			this.previewControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.previewControl.Location = new System.Drawing.Point(16, 16);
			this.previewControl.Name = "previewControl";
			this.previewControl.Padding = new System.Windows.Forms.Padding(1);
			this.previewControl.Size = new System.Drawing.Size(347, 286);
			this.previewControl.TabIndex = 0;
			// 
			// positionYValueSpinEdit
			// 
			this.positionYValueSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.positionYValueSpinEdit.Location = new System.Drawing.Point(603, 52);
			this.positionYValueSpinEdit.Name = "positionYValueSpinEdit";
			this.positionYValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.positionYValueSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.positionYValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.positionYValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.positionYValueSpinEdit.Properties.AutoHeight = false;
			this.positionYValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.positionYValueSpinEdit.Properties.Mask.EditMask = "f2";
			this.positionYValueSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.positionYValueSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.positionYValueSpinEdit.Size = new System.Drawing.Size(73, 30);
			this.positionYValueSpinEdit.TabIndex = 18;
			this.positionYValueSpinEdit.EditValueChanged += new System.EventHandler(this.positionYValueSpinEdit_EditValueChanged);
			// 
			// positionXValueSpinEdit
			// 
			this.positionXValueSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.positionXValueSpinEdit.Location = new System.Drawing.Point(603, 15);
			this.positionXValueSpinEdit.Name = "positionXValueSpinEdit";
			this.positionXValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.positionXValueSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.positionXValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.positionXValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.positionXValueSpinEdit.Properties.AutoHeight = false;
			this.positionXValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.positionXValueSpinEdit.Properties.Mask.EditMask = "f2";
			this.positionXValueSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.positionXValueSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.positionXValueSpinEdit.Size = new System.Drawing.Size(73, 30);
			this.positionXValueSpinEdit.TabIndex = 15;
			this.positionXValueSpinEdit.EditValueChanged += new System.EventHandler(this.positionXValueSpinEdit_EditValueChanged);
			// 
			// positionYUnitComboBox
			// 
			this.positionYUnitComboBox.CueText = null;
			this.positionYUnitComboBox.DisplayMember = null;
			this.positionYUnitComboBox.Location = new System.Drawing.Point(677, 52);
			this.positionYUnitComboBox.Name = "positionYUnitComboBox";
			this.positionYUnitComboBox.Properties.AllowFocused = false;
			this.positionYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.positionYUnitComboBox.Properties.Appearance.Options.UseFont = true;
			this.positionYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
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
			this.positionYUnitComboBox.TabIndex = 19;
			this.positionYUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.positionYUnitComboBox_SelectedIndexChanged);
			// 
			// positionXUnitComboBox
			// 
			this.positionXUnitComboBox.CueText = null;
			this.positionXUnitComboBox.DisplayMember = null;
			this.positionXUnitComboBox.Location = new System.Drawing.Point(677, 15);
			this.positionXUnitComboBox.Name = "positionXUnitComboBox";
			this.positionXUnitComboBox.Properties.AllowFocused = false;
			this.positionXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.positionXUnitComboBox.Properties.Appearance.Options.UseFont = true;
			this.positionXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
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
			this.positionXUnitComboBox.TabIndex = 16;
			this.positionXUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.positionXUnitComboBox_SelectedIndexChanged);
			// 
			// sizeComboBox
			// 
			this.sizeComboBox.CueText = null;
			this.sizeComboBox.DisplayMember = null;
			this.sizeComboBox.Location = new System.Drawing.Point(484, 120);
			this.sizeComboBox.Name = "sizeComboBox";
			this.sizeComboBox.Properties.AllowFocused = false;
			this.sizeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.sizeComboBox.Properties.Appearance.Options.UseFont = true;
			this.sizeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.sizeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.sizeComboBox.Properties.AutoHeight = false;
			this.sizeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.sizeComboBox.Properties.DropDownRows = 20;
			this.sizeComboBox.Properties.Items.AddRange(new object[] {
				"size",
				"cover",
				"contain"});
			this.sizeComboBox.Properties.NullValuePrompt = null;
			this.sizeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.sizeComboBox.Size = new System.Drawing.Size(157, 30);
			this.sizeComboBox.TabIndex = 21;
			this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
			// 
			// belowPanel
			// 
			this.belowPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.belowPanel.Controls.Add(this.placeholderBackColorActive);
			this.belowPanel.Controls.Add(this.myLabelControl1);
			this.belowPanel.Controls.Add(this.myLabelControl2);
			this.belowPanel.Controls.Add(this.myLabelControl6);
			this.belowPanel.Controls.Add(this.repeatXCheckEdit);
			this.belowPanel.Controls.Add(this.fixCheckEdit);
			this.belowPanel.Controls.Add(this.repeatYCheckEdit);
			this.belowPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.belowPanel.Location = new System.Drawing.Point(395, 242);
			this.belowPanel.Name = "belowPanel";
			this.belowPanel.Size = new System.Drawing.Size(337, 98);
			this.belowPanel.TabIndex = 23;
			this.belowPanel.Tag = "";
			// 
			// placeholderBackColorActive
			// 
			this.placeholderBackColorActive.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
			this.placeholderBackColorActive.Location = new System.Drawing.Point(89, 66);
			this.placeholderBackColorActive.Name = "placeholderBackColorActive";
			this.placeholderBackColorActive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
			this.placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.placeholderBackColorActive.Properties.AutoHeight = false;
			this.placeholderBackColorActive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.placeholderBackColorActive.Properties.IsFloatValue = false;
			this.placeholderBackColorActive.Properties.Mask.EditMask = "N00";
			this.placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.placeholderBackColorActive.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
			this.placeholderBackColorActive.Size = new System.Drawing.Size(93, 30);
			this.placeholderBackColorActive.TabIndex = 29;
			this.placeholderBackColorActive.ToolTip = "Width";
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(80, 19);
			this.myLabelControl1.TabIndex = 23;
			this.myLabelControl1.Text = "Wiederholen:";
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(0, 33);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(43, 19);
			this.myLabelControl2.TabIndex = 26;
			this.myLabelControl2.Text = "Attach:";
			// 
			// myLabelControl6
			// 
			this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl6.IsGrayed = false;
			this.myLabelControl6.Location = new System.Drawing.Point(0, 71);
			this.myLabelControl6.Name = "myLabelControl6";
			this.myLabelControl6.Size = new System.Drawing.Size(37, 19);
			this.myLabelControl6.TabIndex = 28;
			this.myLabelControl6.Text = "Farbe:";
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
			this.repeatXCheckEdit.TabIndex = 24;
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
			this.fixCheckEdit.TabIndex = 27;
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
			this.repeatYCheckEdit.TabIndex = 25;
			this.repeatYCheckEdit.CheckedChanged += new System.EventHandler(this.repeatYCheckEdit_CheckedChanged);
			// 
			// sizeAdditionalPanel
			// 
			this.sizeAdditionalPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.sizeAdditionalPanel.Controls.Add(this.sizeYSpinEdit);
			this.sizeAdditionalPanel.Controls.Add(this.sizeXSpinEdit);
			this.sizeAdditionalPanel.Controls.Add(this.sizeYUnitComboBox);
			this.sizeAdditionalPanel.Controls.Add(this.sizeXUnitComboBox);
			this.sizeAdditionalPanel.Controls.Add(this.myLabelControl8);
			this.sizeAdditionalPanel.Controls.Add(this.myLabelControl7);
			this.sizeAdditionalPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.sizeAdditionalPanel.Location = new System.Drawing.Point(395, 157);
			this.sizeAdditionalPanel.Name = "sizeAdditionalPanel";
			this.sizeAdditionalPanel.Size = new System.Drawing.Size(337, 69);
			this.sizeAdditionalPanel.TabIndex = 22;
			this.sizeAdditionalPanel.Tag = "";
			// 
			// sizeYSpinEdit
			// 
			this.sizeYSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.sizeYSpinEdit.Location = new System.Drawing.Point(89, 37);
			this.sizeYSpinEdit.Name = "sizeYSpinEdit";
			this.sizeYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.sizeYSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.sizeYSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.sizeYSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.sizeYSpinEdit.Properties.AutoHeight = false;
			this.sizeYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sizeYSpinEdit.Properties.Mask.EditMask = "f2";
			this.sizeYSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.sizeYSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.sizeYSpinEdit.Size = new System.Drawing.Size(76, 30);
			this.sizeYSpinEdit.TabIndex = 2;
			this.sizeYSpinEdit.EditValueChanged += new System.EventHandler(this.sizeYSpinEdit_EditValueChanged);
			// 
			// sizeXSpinEdit
			// 
			this.sizeXSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
			this.sizeXSpinEdit.Location = new System.Drawing.Point(89, 0);
			this.sizeXSpinEdit.Name = "sizeXSpinEdit";
			this.sizeXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.sizeXSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.sizeXSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.sizeXSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.sizeXSpinEdit.Properties.AutoHeight = false;
			this.sizeXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sizeXSpinEdit.Properties.Mask.EditMask = "f2";
			this.sizeXSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.sizeXSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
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
			this.sizeYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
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
			this.sizeYUnitComboBox.TabIndex = 3;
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
			this.sizeXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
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
			this.myLabelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl8.IsGrayed = false;
			this.myLabelControl8.Location = new System.Drawing.Point(253, 42);
			this.myLabelControl8.Name = "myLabelControl8";
			this.myLabelControl8.Size = new System.Drawing.Size(8, 19);
			this.myLabelControl8.TabIndex = 20;
			this.myLabelControl8.Text = "Y";
			// 
			// myLabelControl7
			// 
			this.myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl7.IsGrayed = false;
			this.myLabelControl7.Location = new System.Drawing.Point(253, 5);
			this.myLabelControl7.Name = "myLabelControl7";
			this.myLabelControl7.Size = new System.Drawing.Size(8, 19);
			this.myLabelControl7.TabIndex = 20;
			this.myLabelControl7.Text = "X";
			// 
			// buttonBottomRight
			// 
			this.buttonBottomRight.AllowFocus = false;
			this.buttonBottomRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonBottomRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonBottomRight.Appearance.Options.UseFont = true;
			this.buttonBottomRight.GroupIndex = 1;
			this.buttonBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottomRight.Image")));
			this.buttonBottomRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonBottomRight.Location = new System.Drawing.Point(542, 74);
			this.buttonBottomRight.Name = "buttonBottomRight";
			this.buttonBottomRight.Size = new System.Drawing.Size(28, 28);
			this.buttonBottomRight.TabIndex = 13;
			this.buttonBottomRight.TabStop = false;
			this.buttonBottomRight.Tag = "100|100";
			this.buttonBottomRight.WantDrawFocusRectangle = false;
			this.buttonBottomRight.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonRight
			// 
			this.buttonRight.AllowFocus = false;
			this.buttonRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonRight.Appearance.Options.UseFont = true;
			this.buttonRight.GroupIndex = 1;
			this.buttonRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonRight.Image")));
			this.buttonRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonRight.Location = new System.Drawing.Point(542, 45);
			this.buttonRight.Name = "buttonRight";
			this.buttonRight.Size = new System.Drawing.Size(28, 28);
			this.buttonRight.TabIndex = 10;
			this.buttonRight.TabStop = false;
			this.buttonRight.Tag = "100|50";
			this.buttonRight.WantDrawFocusRectangle = false;
			this.buttonRight.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonTopRight
			// 
			this.buttonTopRight.AllowFocus = false;
			this.buttonTopRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonTopRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonTopRight.Appearance.Options.UseFont = true;
			this.buttonTopRight.GroupIndex = 1;
			this.buttonTopRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonTopRight.Image")));
			this.buttonTopRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonTopRight.Location = new System.Drawing.Point(542, 16);
			this.buttonTopRight.Name = "buttonTopRight";
			this.buttonTopRight.Size = new System.Drawing.Size(28, 28);
			this.buttonTopRight.TabIndex = 7;
			this.buttonTopRight.TabStop = false;
			this.buttonTopRight.Tag = "100|0";
			this.buttonTopRight.WantDrawFocusRectangle = false;
			this.buttonTopRight.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonBottom
			// 
			this.buttonBottom.AllowFocus = false;
			this.buttonBottom.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonBottom.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonBottom.Appearance.Options.UseFont = true;
			this.buttonBottom.GroupIndex = 1;
			this.buttonBottom.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottom.Image")));
			this.buttonBottom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonBottom.Location = new System.Drawing.Point(513, 74);
			this.buttonBottom.Name = "buttonBottom";
			this.buttonBottom.Size = new System.Drawing.Size(28, 28);
			this.buttonBottom.TabIndex = 12;
			this.buttonBottom.TabStop = false;
			this.buttonBottom.Tag = "50|100";
			this.buttonBottom.WantDrawFocusRectangle = false;
			this.buttonBottom.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonCenterMiddle
			// 
			this.buttonCenterMiddle.AllowFocus = false;
			this.buttonCenterMiddle.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCenterMiddle.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCenterMiddle.Appearance.Options.UseFont = true;
			this.buttonCenterMiddle.GroupIndex = 1;
			this.buttonCenterMiddle.Image = ((System.Drawing.Image)(resources.GetObject("buttonCenterMiddle.Image")));
			this.buttonCenterMiddle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonCenterMiddle.Location = new System.Drawing.Point(513, 45);
			this.buttonCenterMiddle.Name = "buttonCenterMiddle";
			this.buttonCenterMiddle.Size = new System.Drawing.Size(28, 28);
			this.buttonCenterMiddle.TabIndex = 9;
			this.buttonCenterMiddle.TabStop = false;
			this.buttonCenterMiddle.Tag = "50|50";
			this.buttonCenterMiddle.WantDrawFocusRectangle = false;
			this.buttonCenterMiddle.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonTop
			// 
			this.buttonTop.AllowFocus = false;
			this.buttonTop.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonTop.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonTop.Appearance.Options.UseFont = true;
			this.buttonTop.GroupIndex = 1;
			this.buttonTop.Image = ((System.Drawing.Image)(resources.GetObject("buttonTop.Image")));
			this.buttonTop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonTop.Location = new System.Drawing.Point(513, 16);
			this.buttonTop.Name = "buttonTop";
			this.buttonTop.Size = new System.Drawing.Size(28, 28);
			this.buttonTop.TabIndex = 6;
			this.buttonTop.TabStop = false;
			this.buttonTop.Tag = "50|0";
			this.buttonTop.WantDrawFocusRectangle = false;
			this.buttonTop.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonBottomLeft
			// 
			this.buttonBottomLeft.AllowFocus = false;
			this.buttonBottomLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonBottomLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonBottomLeft.Appearance.Options.UseFont = true;
			this.buttonBottomLeft.GroupIndex = 1;
			this.buttonBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottomLeft.Image")));
			this.buttonBottomLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonBottomLeft.Location = new System.Drawing.Point(484, 74);
			this.buttonBottomLeft.Name = "buttonBottomLeft";
			this.buttonBottomLeft.Size = new System.Drawing.Size(28, 28);
			this.buttonBottomLeft.TabIndex = 11;
			this.buttonBottomLeft.TabStop = false;
			this.buttonBottomLeft.Tag = "0|100";
			this.buttonBottomLeft.WantDrawFocusRectangle = false;
			this.buttonBottomLeft.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonLeft
			// 
			this.buttonLeft.AllowFocus = false;
			this.buttonLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonLeft.Appearance.Options.UseFont = true;
			this.buttonLeft.GroupIndex = 1;
			this.buttonLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeft.Image")));
			this.buttonLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonLeft.Location = new System.Drawing.Point(484, 45);
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.Size = new System.Drawing.Size(28, 28);
			this.buttonLeft.TabIndex = 8;
			this.buttonLeft.TabStop = false;
			this.buttonLeft.Tag = "0|50";
			this.buttonLeft.WantDrawFocusRectangle = false;
			this.buttonLeft.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// buttonTopLeft
			// 
			this.buttonTopLeft.AllowFocus = false;
			this.buttonTopLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonTopLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonTopLeft.Appearance.Options.UseFont = true;
			this.buttonTopLeft.GroupIndex = 1;
			this.buttonTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonTopLeft.Image")));
			this.buttonTopLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonTopLeft.Location = new System.Drawing.Point(484, 16);
			this.buttonTopLeft.Name = "buttonTopLeft";
			this.buttonTopLeft.Size = new System.Drawing.Size(28, 28);
			this.buttonTopLeft.TabIndex = 5;
			this.buttonTopLeft.TabStop = false;
			this.buttonTopLeft.Tag = "0|0";
			this.buttonTopLeft.WantDrawFocusRectangle = false;
			this.buttonTopLeft.Click += new System.EventHandler(this.buttonPosition_Click);
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(395, 125);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(41, 19);
			this.myLabelControl3.TabIndex = 20;
			this.myLabelControl3.Text = "Größe:";
			// 
			// myLabelControl5
			// 
			this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl5.IsGrayed = false;
			this.myLabelControl5.Location = new System.Drawing.Point(584, 57);
			this.myLabelControl5.Name = "myLabelControl5";
			this.myLabelControl5.Size = new System.Drawing.Size(11, 19);
			this.myLabelControl5.TabIndex = 17;
			this.myLabelControl5.Text = "Y:";
			// 
			// myLabelControl4
			// 
			this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl4.IsGrayed = false;
			this.myLabelControl4.Location = new System.Drawing.Point(584, 20);
			this.myLabelControl4.Name = "myLabelControl4";
			this.myLabelControl4.Size = new System.Drawing.Size(11, 19);
			this.myLabelControl4.TabIndex = 14;
			this.myLabelControl4.Text = "X:";
			// 
			// imageNameControl
			// 
			this.imageNameControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imageNameControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.imageNameControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.imageNameControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.imageNameControl.IsGrayed = true;
			this.imageNameControl.Location = new System.Drawing.Point(116, 312);
			this.imageNameControl.Name = "imageNameControl";
			this.imageNameControl.Size = new System.Drawing.Size(247, 19);
			this.imageNameControl.TabIndex = 4;
			this.imageNameControl.Text = "<NAME>";
			// 
			// label4
			// 
			this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label4.IsGrayed = false;
			this.label4.Location = new System.Drawing.Point(395, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(52, 19);
			this.label4.TabIndex = 4;
			this.label4.Text = "Position:";
			// 
			// buttonDeleteImage
			// 
			this.buttonDeleteImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDeleteImage.Appearance.Options.UseFont = true;
			this.buttonDeleteImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteImage.Image")));
			this.buttonDeleteImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonDeleteImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonDeleteImage.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonDeleteImage.Location = new System.Drawing.Point(74, 308);
			this.buttonDeleteImage.Name = "buttonDeleteImage";
			this.buttonDeleteImage.Size = new System.Drawing.Size(28, 28);
			this.buttonDeleteImage.TabIndex = 3;
			this.buttonDeleteImage.ToolTip = "Kein Bild";
			this.buttonDeleteImage.Click += new System.EventHandler(this.buttonDeleteImage_Click);
			// 
			// buttonSelectImage
			// 
			this.buttonSelectImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSelectImage.Appearance.Options.UseFont = true;
			this.buttonSelectImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectImage.Image")));
			this.buttonSelectImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonSelectImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonSelectImage.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonSelectImage.Location = new System.Drawing.Point(45, 308);
			this.buttonSelectImage.Name = "buttonSelectImage";
			this.buttonSelectImage.Size = new System.Drawing.Size(28, 28);
			this.buttonSelectImage.TabIndex = 2;
			this.buttonSelectImage.ToolTip = "Bild auswählen";
			this.buttonSelectImage.Click += new System.EventHandler(this.buttonSelectImage_Click);
			// 
			// buttonEditImage
			// 
			this.buttonEditImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonEditImage.Appearance.Options.UseFont = true;
			this.buttonEditImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditImage.Image")));
			this.buttonEditImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonEditImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonEditImage.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonEditImage.Location = new System.Drawing.Point(16, 308);
			this.buttonEditImage.Name = "buttonEditImage";
			this.buttonEditImage.Size = new System.Drawing.Size(28, 28);
			this.buttonEditImage.TabIndex = 1;
			this.buttonEditImage.ToolTip = "Bearbeiten";
			this.buttonEditImage.Click += new System.EventHandler(this.buttonEditImage_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.CmdCancel);
			this.formBottomPanel1.Controls.Add(this.CmdOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 360);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(754, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// CmdCancel
			// 
			this.CmdCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdCancel.Location = new System.Drawing.Point(647, 8);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(93, 28);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "Abbrechen";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			this.CmdOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdOK.Location = new System.Drawing.Point(549, 8);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(93, 28);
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
			// CssBackgroundImageSelectEditForm
			// 
			this.AcceptButton = this.CmdOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(754, 404);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CssBackgroundImageSelectEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hintergrundbild";
			this.Load += new System.EventHandler(this.CssBackgroundImageSelectEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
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
			((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).EndInit();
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

		private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonSelectImage;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonEditImage;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDeleteImage;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTopLeft;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottomRight;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonRight;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTopRight;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottom;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonCenterMiddle;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonTop;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonBottomLeft;
		private SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton buttonLeft;
		private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl sizeAdditionalPanel;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatYCheckEdit;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit fixCheckEdit;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatXCheckEdit;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeComboBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionXUnitComboBox;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionYUnitComboBox;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeYUnitComboBox;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeXUnitComboBox;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit positionYValueSpinEdit;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit positionXValueSpinEdit;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeYSpinEdit;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeXSpinEdit;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit placeholderBackColorActive;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl belowPanel;
		private NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl previewControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageNameControl;
		private System.Windows.Forms.Timer changedTimer;
	}
}
