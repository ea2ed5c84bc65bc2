namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths
{
	partial class ColumnWidthsUserControl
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
			this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.column1Control = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.column3Control = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.column2Control = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.column4Control = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.column5Control = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.buttonSameWidth = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
			((System.ComponentModel.ISupportInitialize)(this.column1Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column3Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column2Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column4Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column5Control.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label1.Appearance.Options.UseFont = true;
			this.label1.Appearance.Options.UseForeColor = true;
			this.label1.IsGrayed = true;
			this.label1.Location = new System.Drawing.Point(1, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Spalte 1";
			// 
			// label2
			// 
			this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label2.Appearance.Options.UseFont = true;
			this.label2.Appearance.Options.UseForeColor = true;
			this.label2.IsGrayed = true;
			this.label2.Location = new System.Drawing.Point(72, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Spalte 2";
			// 
			// label3
			// 
			this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label3.Appearance.Options.UseFont = true;
			this.label3.Appearance.Options.UseForeColor = true;
			this.label3.IsGrayed = true;
			this.label3.Location = new System.Drawing.Point(143, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Spalte 3";
			// 
			// label4
			// 
			this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label4.Appearance.Options.UseFont = true;
			this.label4.Appearance.Options.UseForeColor = true;
			this.label4.IsGrayed = true;
			this.label4.Location = new System.Drawing.Point(214, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Spalte 4";
			// 
			// label5
			// 
			this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.label5.Appearance.Options.UseFont = true;
			this.label5.Appearance.Options.UseForeColor = true;
			this.label5.IsGrayed = true;
			this.label5.Location = new System.Drawing.Point(285, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Spalte 5";
			// 
			// column1Control
			// 
			this.column1Control.CueText = null;
			this.column1Control.DisplayMember = null;
			this.column1Control.Location = new System.Drawing.Point(0, LabelOffsetInY);
			this.column1Control.Name = "column1Control";
			this.column1Control.Properties.AllowFocused = false;
			this.column1Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column1Control.Properties.Appearance.Options.UseFont = true;
			this.column1Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.column1Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column1Control.Properties.AutoHeight = false;
			this.column1Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column1Control.Properties.DropDownRows = 20;
			this.column1Control.Properties.NullValuePrompt = null;
			this.column1Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.column1Control.Size = new System.Drawing.Size(65, 30);
			this.column1Control.TabIndex = 1;
			this.column1Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column3Control
			// 
			this.column3Control.CueText = null;
			this.column3Control.DisplayMember = null;
			this.column3Control.Location = new System.Drawing.Point(143, LabelOffsetInY);
			this.column3Control.Name = "column3Control";
			this.column3Control.Properties.AllowFocused = false;
			this.column3Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column3Control.Properties.Appearance.Options.UseFont = true;
			this.column3Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.column3Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column3Control.Properties.AutoHeight = false;
			this.column3Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column3Control.Properties.DropDownRows = 20;
			this.column3Control.Properties.NullValuePrompt = null;
			this.column3Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.column3Control.Size = new System.Drawing.Size(65, 30);
			this.column3Control.TabIndex = 5;
			this.column3Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column2Control
			// 
			this.column2Control.CueText = null;
			this.column2Control.DisplayMember = null;
			this.column2Control.Location = new System.Drawing.Point(72, LabelOffsetInY);
			this.column2Control.Name = "column2Control";
			this.column2Control.Properties.AllowFocused = false;
			this.column2Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column2Control.Properties.Appearance.Options.UseFont = true;
			this.column2Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.column2Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column2Control.Properties.AutoHeight = false;
			this.column2Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column2Control.Properties.DropDownRows = 20;
			this.column2Control.Properties.NullValuePrompt = null;
			this.column2Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.column2Control.Size = new System.Drawing.Size(65, 30);
			this.column2Control.TabIndex = 3;
			this.column2Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column4Control
			// 
			this.column4Control.CueText = null;
			this.column4Control.DisplayMember = null;
			this.column4Control.Location = new System.Drawing.Point(214, LabelOffsetInY);
			this.column4Control.Name = "column4Control";
			this.column4Control.Properties.AllowFocused = false;
			this.column4Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column4Control.Properties.Appearance.Options.UseFont = true;
			this.column4Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.column4Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column4Control.Properties.AutoHeight = false;
			this.column4Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column4Control.Properties.DropDownRows = 20;
			this.column4Control.Properties.NullValuePrompt = null;
			this.column4Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.column4Control.Size = new System.Drawing.Size(65, 30);
			this.column4Control.TabIndex = 7;
			this.column4Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column5Control
			// 
			this.column5Control.CueText = null;
			this.column5Control.DisplayMember = null;
			this.column5Control.Location = new System.Drawing.Point(285, LabelOffsetInY);
			this.column5Control.Name = "column5Control";
			this.column5Control.Properties.AllowFocused = false;
			this.column5Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column5Control.Properties.Appearance.Options.UseFont = true;
			this.column5Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.column5Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column5Control.Properties.AutoHeight = false;
			this.column5Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column5Control.Properties.DropDownRows = 20;
			this.column5Control.Properties.NullValuePrompt = null;
			this.column5Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.column5Control.Size = new System.Drawing.Size(65, 30);
			this.column5Control.TabIndex = 9;
			this.column5Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// buttonSameWidth
			// 
			this.buttonSameWidth.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSameWidth.Appearance.Options.UseFont = true;
			this.buttonSameWidth.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonSameWidth.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonSameWidth.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonSameWidth.Location = new System.Drawing.Point(359, LabelOffsetInY);
			this.buttonSameWidth.Name = "buttonSameWidth";
			this.buttonSameWidth.Size = new System.Drawing.Size(116, 26);
			this.buttonSameWidth.TabIndex = 13;
			this.buttonSameWidth.Text = "GLEICHE BREITE";
			this.buttonSameWidth.WantDrawFocusRectangle = false;
			this.buttonSameWidth.Click += new System.EventHandler(this.buttonSameWidth_Click);
			// 
			// ColumnWidthsUserControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonSameWidth);
			this.Controls.Add(this.column5Control);
			this.Controls.Add(this.column4Control);
			this.Controls.Add(this.column2Control);
			this.Controls.Add(this.column3Control);
			this.Controls.Add(this.column1Control);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "ColumnWidthsUserControl";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(493, FixHeightInPixel);
			((System.ComponentModel.ISupportInitialize)(this.column1Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column3Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column2Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column4Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column5Control.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl label5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl label4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl label3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl label2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl label1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit column5Control;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit column4Control;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit column2Control;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit column3Control;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit column1Control;
		protected NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton buttonSameWidth;
	}
}
