namespace NorvoFen.Main.PageContent.Articles.Core
{
	partial class ArticleEditFormAdvanced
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleEditFormAdvanced));
			this.viewComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelView = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.alwaysBuildCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.objectIDComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelObjectID = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.collapsiblePanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			this.collapsiblePanel2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			this.labelForID = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.separator2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonExpandCollapse2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
			this.publishRadio = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.labelActiveEnd = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelActiveBegin = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.publishScheduled = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.separator1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.activeBeginDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
			this.activeEndDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
			this.doNotPublishRadio = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.inlineCssTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
			this.cssClassTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
			this.buttonExpandCollapse1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
			this.labelInlineCss = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelCssClass = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonRestoreAutoSavedVersion = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.toolTipController1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController(this.components);
			this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)(this.viewComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanel1)).BeginInit();
			this.collapsiblePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanel2)).BeginInit();
			this.collapsiblePanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inlineCssTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inlineCssTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cssClassTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cssClassTextBox.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// viewComboBox
			// 
			this.viewComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.viewComboBox.CueText = null;
			this.viewComboBox.DisplayMember = null;
			this.viewComboBox.Location = new System.Drawing.Point(94, 16);
			this.viewComboBox.Name = "viewComboBox";
			this.viewComboBox.Properties.AllowFocused = false;
			this.viewComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.viewComboBox.Properties.Appearance.Options.UseFont = true;
			this.viewComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.viewComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.viewComboBox.Properties.AutoHeight = false;
			this.viewComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.viewComboBox.Properties.DropDownRows = 20;
			this.viewComboBox.Properties.NullValuePrompt = null;
			this.viewComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.viewComboBox.Size = new System.Drawing.Size(284, 30);
			this.viewComboBox.TabIndex = 1;
			// 
			// labelView
			// 
			this.labelView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelView.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelView.Appearance.Options.UseFont = true;
			this.labelView.Appearance.Options.UseForeColor = true;
			this.labelView.IsGrayed = false;
			this.labelView.Location = new System.Drawing.Point(16, 21);
			this.labelView.Name = "labelView";
			this.labelView.Size = new System.Drawing.Size(48, 19);
			this.labelView.TabIndex = 0;
			this.labelView.Text = "&Ansicht:";
			// 
			// alwaysBuildCheckBox
			// 
			this.alwaysBuildCheckBox.Location = new System.Drawing.Point(0, 86);
			this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
			this.alwaysBuildCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.alwaysBuildCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
			this.alwaysBuildCheckBox.Properties.Appearance.Options.UseForeColor = true;
			this.alwaysBuildCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.alwaysBuildCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.alwaysBuildCheckBox.Properties.AutoWidth = true;
			this.alwaysBuildCheckBox.Properties.Caption = "Seite jedes mal erstellen";
			this.alwaysBuildCheckBox.Size = new System.Drawing.Size(168, 19);
			this.alwaysBuildCheckBox.TabIndex = 5;
			// 
			// objectIDComboBox
			// 
			this.objectIDComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objectIDComboBox.CueText = null;
			this.objectIDComboBox.DisplayMember = null;
			this.objectIDComboBox.Location = new System.Drawing.Point(78, 18);
			this.objectIDComboBox.Name = "objectIDComboBox";
			this.objectIDComboBox.Properties.AllowFocused = false;
			this.objectIDComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.objectIDComboBox.Properties.Appearance.Options.UseFont = true;
			this.objectIDComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.objectIDComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.objectIDComboBox.Properties.AutoHeight = false;
			this.objectIDComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.objectIDComboBox.Properties.DropDownRows = 20;
			this.objectIDComboBox.Properties.NullValuePrompt = null;
			this.objectIDComboBox.Size = new System.Drawing.Size(284, 30);
			this.objectIDComboBox.TabIndex = 2;
			// 
			// labelObjectID
			// 
			this.labelObjectID.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelObjectID.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelObjectID.Appearance.Options.UseFont = true;
			this.labelObjectID.Appearance.Options.UseForeColor = true;
			this.labelObjectID.IsGrayed = false;
			this.labelObjectID.Location = new System.Drawing.Point(0, 23);
			this.labelObjectID.Name = "labelObjectID";
			this.labelObjectID.Size = new System.Drawing.Size(64, 19);
			this.labelObjectID.TabIndex = 1;
			this.labelObjectID.Text = "Objekt-ID:";
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.collapsiblePanel1);
			this.panelControl1.Controls.Add(this.inlineCssTextBox);
			this.panelControl1.Controls.Add(this.cssClassTextBox);
			this.panelControl1.Controls.Add(this.buttonExpandCollapse1);
			this.panelControl1.Controls.Add(this.viewComboBox);
			this.panelControl1.Controls.Add(this.labelInlineCss);
			this.panelControl1.Controls.Add(this.labelCssClass);
			this.panelControl1.Controls.Add(this.labelView);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
			this.panelControl1.Size = new System.Drawing.Size(419, 444);
			this.panelControl1.TabIndex = 0;
			// 
			// collapsiblePanel1
			// 
			this.collapsiblePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.collapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
			this.collapsiblePanel1.Controls.Add(this.collapsiblePanel2);
			this.collapsiblePanel1.Controls.Add(this.buttonExpandCollapse2);
			this.collapsiblePanel1.Controls.Add(this.publishRadio);
			this.collapsiblePanel1.Controls.Add(this.labelActiveEnd);
			this.collapsiblePanel1.Controls.Add(this.labelActiveBegin);
			this.collapsiblePanel1.Controls.Add(this.publishScheduled);
			this.collapsiblePanel1.Controls.Add(this.separator1);
			this.collapsiblePanel1.Controls.Add(this.activeBeginDateTimePicker);
			this.collapsiblePanel1.Controls.Add(this.activeEndDateTimePicker);
			this.collapsiblePanel1.Controls.Add(this.doNotPublishRadio);
			this.collapsiblePanel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.collapsiblePanel1.Location = new System.Drawing.Point(16, 140);
			this.collapsiblePanel1.Name = "collapsiblePanel1";
			this.collapsiblePanel1.Size = new System.Drawing.Size(387, 287);
			this.collapsiblePanel1.TabIndex = 8;
			this.collapsiblePanel1.Tag = "g1";
			// 
			// collapsiblePanel2
			// 
			this.collapsiblePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.collapsiblePanel2.BackColor = System.Drawing.Color.Transparent;
			this.collapsiblePanel2.Controls.Add(this.labelObjectID);
			this.collapsiblePanel2.Controls.Add(this.objectIDComboBox);
			this.collapsiblePanel2.Controls.Add(this.alwaysBuildCheckBox);
			this.collapsiblePanel2.Controls.Add(this.labelForID);
			this.collapsiblePanel2.Controls.Add(this.separator2);
			this.collapsiblePanel2.Controls.Add(this.idLabel);
			this.collapsiblePanel2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.collapsiblePanel2.Location = new System.Drawing.Point(0, 183);
			this.collapsiblePanel2.Name = "collapsiblePanel2";
			this.collapsiblePanel2.Size = new System.Drawing.Size(387, 104);
			this.collapsiblePanel2.TabIndex = 9;
			this.collapsiblePanel2.Tag = "g2";
			// 
			// labelForID
			// 
			this.labelForID.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelForID.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelForID.Appearance.Options.UseFont = true;
			this.labelForID.Appearance.Options.UseForeColor = true;
			this.labelForID.IsGrayed = false;
			this.labelForID.Location = new System.Drawing.Point(0, 58);
			this.labelForID.Name = "labelForID";
			this.labelForID.Size = new System.Drawing.Size(62, 19);
			this.labelForID.TabIndex = 3;
			this.labelForID.Text = "Artikel-ID:";
			// 
			// separator2
			// 
			this.separator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separator2.Location = new System.Drawing.Point(0, 0);
			this.separator2.Margin = new System.Windows.Forms.Padding(0);
			this.separator2.Name = "separator2";
			this.separator2.Size = new System.Drawing.Size(387, 1);
			this.separator2.TabIndex = 0;
			this.separator2.Click += new System.EventHandler(this.buttonExpandCollapse2_Click);
			// 
			// idLabel
			// 
			this.idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.idLabel.Appearance.Options.UseFont = true;
			this.idLabel.Appearance.Options.UseForeColor = true;
			this.idLabel.IsGrayed = false;
			this.idLabel.Location = new System.Drawing.Point(78, 58);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(34, 19);
			this.idLabel.TabIndex = 4;
			this.idLabel.Text = "<ID>";
			// 
			// buttonExpandCollapse2
			// 
			this.buttonExpandCollapse2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonExpandCollapse2.Appearance.Options.UseFont = true;
			this.buttonExpandCollapse2.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonExpandCollapse2.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonExpandCollapse2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonExpandCollapse2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonExpandCollapse2.ImageOptions.SvgImage")));
			this.buttonExpandCollapse2.Location = new System.Drawing.Point(369, 141);
			this.buttonExpandCollapse2.Name = "buttonExpandCollapse2";
			this.buttonExpandCollapse2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExpandCollapse2.Size = new System.Drawing.Size(18, 18);
			this.buttonExpandCollapse2.TabIndex = 8;
			this.buttonExpandCollapse2.TabStop = false;
			this.buttonExpandCollapse2.Tag = "expanded";
			this.buttonExpandCollapse2.WantCenterDropDownArrow = true;
			this.buttonExpandCollapse2.Click += new System.EventHandler(this.buttonExpandCollapse2_Click);
			// 
			// publishRadio
			// 
			this.publishRadio.Location = new System.Drawing.Point(0, 16);
			this.publishRadio.Name = "publishRadio";
			this.publishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.publishRadio.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.publishRadio.Properties.Appearance.Options.UseFont = true;
			this.publishRadio.Properties.Appearance.Options.UseForeColor = true;
			this.publishRadio.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.publishRadio.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.publishRadio.Properties.AutoWidth = true;
			this.publishRadio.Properties.Caption = "Artikel ist sichtbar";
			this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.publishRadio.Properties.RadioGroupIndex = 1;
			this.publishRadio.Size = new System.Drawing.Size(132, 19);
			this.publishRadio.TabIndex = 1;
			this.publishRadio.TabStop = false;
			this.publishRadio.CheckedChanged += new System.EventHandler(this.publishRadio_CheckedChanged);
			// 
			// labelActiveEnd
			// 
			this.labelActiveEnd.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelActiveEnd.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelActiveEnd.Appearance.Options.UseFont = true;
			this.labelActiveEnd.Appearance.Options.UseForeColor = true;
			this.labelActiveEnd.IsGrayed = false;
			this.labelActiveEnd.Location = new System.Drawing.Point(37, 140);
			this.labelActiveEnd.Name = "labelActiveEnd";
			this.labelActiveEnd.Size = new System.Drawing.Size(73, 19);
			this.labelActiveEnd.TabIndex = 6;
			this.labelActiveEnd.Text = "Sichtbar bis:";
			// 
			// labelActiveBegin
			// 
			this.labelActiveBegin.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelActiveBegin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelActiveBegin.Appearance.Options.UseFont = true;
			this.labelActiveBegin.Appearance.Options.UseForeColor = true;
			this.labelActiveBegin.IsGrayed = false;
			this.labelActiveBegin.Location = new System.Drawing.Point(37, 103);
			this.labelActiveBegin.Name = "labelActiveBegin";
			this.labelActiveBegin.Size = new System.Drawing.Size(79, 19);
			this.labelActiveBegin.TabIndex = 4;
			this.labelActiveBegin.Text = "Sichtbar von:";
			// 
			// publishScheduled
			// 
			this.publishScheduled.Location = new System.Drawing.Point(0, 72);
			this.publishScheduled.Name = "publishScheduled";
			this.publishScheduled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.publishScheduled.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.publishScheduled.Properties.Appearance.Options.UseFont = true;
			this.publishScheduled.Properties.Appearance.Options.UseForeColor = true;
			this.publishScheduled.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.publishScheduled.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.publishScheduled.Properties.AutoWidth = true;
			this.publishScheduled.Properties.Caption = "Zeitgesteuerte Sichtbarkeit:";
			this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.publishScheduled.Properties.RadioGroupIndex = 1;
			this.publishScheduled.Size = new System.Drawing.Size(189, 19);
			this.publishScheduled.TabIndex = 3;
			this.publishScheduled.TabStop = false;
			this.publishScheduled.CheckedChanged += new System.EventHandler(this.publishScheduled_CheckedChanged);
			// 
			// separator1
			// 
			this.separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separator1.Location = new System.Drawing.Point(0, 0);
			this.separator1.Margin = new System.Windows.Forms.Padding(0);
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(387, 1);
			this.separator1.TabIndex = 0;
			this.separator1.Click += new System.EventHandler(this.buttonExpandCollapse1_Click);
			// 
			// activeBeginDateTimePicker
			// 
			this.activeBeginDateTimePicker.EditValue = new System.DateTime(2012, 4, 20, 0, 0, 0, 0);
			this.activeBeginDateTimePicker.Location = new System.Drawing.Point(124, 98);
			this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
			this.activeBeginDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
			this.activeBeginDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.activeBeginDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.activeBeginDateTimePicker.Properties.AutoHeight = false;
			this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.activeBeginDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.activeBeginDateTimePicker.Size = new System.Drawing.Size(152, 30);
			this.activeBeginDateTimePicker.TabIndex = 5;
			// 
			// activeEndDateTimePicker
			// 
			this.activeEndDateTimePicker.EditValue = new System.DateTime(2012, 4, 20, 0, 0, 0, 0);
			this.activeEndDateTimePicker.Location = new System.Drawing.Point(124, 135);
			this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
			this.activeEndDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
			this.activeEndDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.activeEndDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.activeEndDateTimePicker.Properties.AutoHeight = false;
			this.activeEndDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.activeEndDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.activeEndDateTimePicker.Size = new System.Drawing.Size(152, 30);
			this.activeEndDateTimePicker.TabIndex = 7;
			// 
			// doNotPublishRadio
			// 
			this.doNotPublishRadio.Location = new System.Drawing.Point(0, 44);
			this.doNotPublishRadio.Name = "doNotPublishRadio";
			this.doNotPublishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.doNotPublishRadio.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
			this.doNotPublishRadio.Properties.Appearance.Options.UseForeColor = true;
			this.doNotPublishRadio.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.doNotPublishRadio.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.doNotPublishRadio.Properties.AutoWidth = true;
			this.doNotPublishRadio.Properties.Caption = "Artikel ist unsichtbar";
			this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
			this.doNotPublishRadio.Size = new System.Drawing.Size(148, 19);
			this.doNotPublishRadio.TabIndex = 2;
			this.doNotPublishRadio.TabStop = false;
			this.doNotPublishRadio.CheckedChanged += new System.EventHandler(this.doNotPublishRadio_CheckedChanged);
			// 
			// inlineCssTextBox
			// 
			this.inlineCssTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.inlineCssTextBox.CueText = null;
			this.inlineCssTextBox.Location = new System.Drawing.Point(94, 90);
			this.inlineCssTextBox.Name = "inlineCssTextBox";
			this.inlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.inlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.inlineCssTextBox.Properties.Appearance.Options.UseFont = true;
			this.inlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.inlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.inlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.inlineCssTextBox.Properties.AutoHeight = false;
			this.inlineCssTextBox.Properties.NullValuePrompt = null;
			this.inlineCssTextBox.Size = new System.Drawing.Size(284, 30);
			this.inlineCssTextBox.TabIndex = 5;
			// 
			// cssClassTextBox
			// 
			this.cssClassTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cssClassTextBox.CueText = null;
			this.cssClassTextBox.Location = new System.Drawing.Point(94, 53);
			this.cssClassTextBox.Name = "cssClassTextBox";
			this.cssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.cssClassTextBox.Properties.Appearance.Options.UseFont = true;
			this.cssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.cssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.cssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.cssClassTextBox.Properties.AutoHeight = false;
			this.cssClassTextBox.Properties.NullValuePrompt = null;
			this.cssClassTextBox.Size = new System.Drawing.Size(284, 30);
			this.cssClassTextBox.TabIndex = 3;
			// 
			// buttonExpandCollapse1
			// 
			this.buttonExpandCollapse1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonExpandCollapse1.Appearance.Options.UseFont = true;
			this.buttonExpandCollapse1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonExpandCollapse1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonExpandCollapse1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonExpandCollapse1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonExpandCollapse1.ImageOptions.SvgImage")));
			this.buttonExpandCollapse1.Location = new System.Drawing.Point(385, 96);
			this.buttonExpandCollapse1.Name = "buttonExpandCollapse1";
			this.buttonExpandCollapse1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExpandCollapse1.Size = new System.Drawing.Size(18, 18);
			this.buttonExpandCollapse1.TabIndex = 6;
			this.buttonExpandCollapse1.TabStop = false;
			this.buttonExpandCollapse1.Tag = "expanded";
			this.buttonExpandCollapse1.WantCenterDropDownArrow = true;
			this.buttonExpandCollapse1.Click += new System.EventHandler(this.buttonExpandCollapse1_Click);
			// 
			// labelInlineCss
			// 
			this.labelInlineCss.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelInlineCss.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelInlineCss.Appearance.Options.UseFont = true;
			this.labelInlineCss.Appearance.Options.UseForeColor = true;
			this.labelInlineCss.IsGrayed = false;
			this.labelInlineCss.Location = new System.Drawing.Point(16, 95);
			this.labelInlineCss.Name = "labelInlineCss";
			this.labelInlineCss.Size = new System.Drawing.Size(65, 19);
			this.labelInlineCss.TabIndex = 4;
			this.labelInlineCss.Text = "&Inline-CSS:";
			// 
			// labelCssClass
			// 
			this.labelCssClass.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelCssClass.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelCssClass.Appearance.Options.UseFont = true;
			this.labelCssClass.Appearance.Options.UseForeColor = true;
			this.labelCssClass.IsGrayed = false;
			this.labelCssClass.Location = new System.Drawing.Point(16, 58);
			this.labelCssClass.Name = "labelCssClass";
			this.labelCssClass.Size = new System.Drawing.Size(69, 19);
			this.labelCssClass.TabIndex = 2;
			this.labelCssClass.Text = "CSS-&Klasse:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(305, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(206, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonRestoreAutoSavedVersion);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 445);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(419, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonRestoreAutoSavedVersion
			// 
			this.buttonRestoreAutoSavedVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRestoreAutoSavedVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonRestoreAutoSavedVersion.Appearance.Options.UseFont = true;
			this.buttonRestoreAutoSavedVersion.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonRestoreAutoSavedVersion.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonRestoreAutoSavedVersion.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonRestoreAutoSavedVersion.ImageOptions.SvgImage")));
			this.buttonRestoreAutoSavedVersion.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonRestoreAutoSavedVersion.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonRestoreAutoSavedVersion.Location = new System.Drawing.Point(15, 9);
			this.buttonRestoreAutoSavedVersion.Name = "buttonRestoreAutoSavedVersion";
			this.buttonRestoreAutoSavedVersion.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonRestoreAutoSavedVersion.Size = new System.Drawing.Size(26, 26);
			this.buttonRestoreAutoSavedVersion.TabIndex = 2;
			this.buttonRestoreAutoSavedVersion.TabStop = false;
			this.buttonRestoreAutoSavedVersion.ToolTip = "Vorherige Version";
			this.buttonRestoreAutoSavedVersion.Visible = false;
			this.buttonRestoreAutoSavedVersion.Click += new System.EventHandler(this.buttonRestoreAutoSavedVersion_Click);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(419, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// ArticleEditFormAdvanced
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(419, 489);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArticleEditFormAdvanced";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleEditForm_FormClosing);
			this.Load += new System.EventHandler(this.ArticleEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.viewComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanel1)).EndInit();
			this.collapsiblePanel1.ResumeLayout(false);
			this.collapsiblePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanel2)).EndInit();
			this.collapsiblePanel2.ResumeLayout(false);
			this.collapsiblePanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inlineCssTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inlineCssTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cssClassTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cssClassTextBox)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit viewComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelView;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit alwaysBuildCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit objectIDComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelObjectID;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl separator2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit doNotPublishRadio;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit activeEndDateTimePicker;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit activeBeginDateTimePicker;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit publishScheduled;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelActiveBegin;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelActiveEnd;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit publishRadio;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl separator1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl idLabel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelForID;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonRestoreAutoSavedVersion;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonExpandCollapse1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonExpandCollapse2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelInlineCss;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelCssClass;
		private NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase inlineCssTextBox;
		private NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase cssClassTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl collapsiblePanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl collapsiblePanel2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
	}
}
