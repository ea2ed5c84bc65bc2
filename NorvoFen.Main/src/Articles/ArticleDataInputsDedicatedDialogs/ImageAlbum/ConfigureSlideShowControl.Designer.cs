namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
	partial class ConfigureSlideShowControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.templateComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.durationSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.templateComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationSpinEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(16, 21);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(73, 19);
			this.myLabelControl1.TabIndex = 0;
			this.myLabelControl1.Text = "Darstellung:";
			// 
			// templateComboBox
			// 
			this.templateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.templateComboBox.CueText = null;
			this.templateComboBox.Location = new System.Drawing.Point(97, 16);
			this.templateComboBox.Name = "templateComboBox";
			this.templateComboBox.Properties.AllowFocused = false;
			this.templateComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.templateComboBox.Properties.Appearance.Options.UseFont = true;
			this.templateComboBox.Properties.AutoHeight = false;
			this.templateComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.templateComboBox.Properties.DropDownRows = 20;
			this.templateComboBox.Properties.NullValuePrompt = null;
			this.templateComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.templateComboBox.Size = new System.Drawing.Size(184, 30);
			this.templateComboBox.TabIndex = 1;
			// 
			// durationSpinEdit
			// 
			this.durationSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.durationSpinEdit.Location = new System.Drawing.Point(97, 53);
			this.durationSpinEdit.Name = "durationSpinEdit";
			this.durationSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.durationSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.durationSpinEdit.Properties.AutoHeight = false;
			this.durationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.durationSpinEdit.Properties.IsFloatValue = false;
			this.durationSpinEdit.Properties.Mask.EditMask = "N00";
			this.durationSpinEdit.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.durationSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.durationSpinEdit.Size = new System.Drawing.Size(61, 30);
			this.durationSpinEdit.TabIndex = 3;
			this.durationSpinEdit.ToolTip = "Height";
			// 
			// myLabelControl6
			// 
			this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl6.IsGrayed = false;
			this.myLabelControl6.Location = new System.Drawing.Point(166, 58);
			this.myLabelControl6.Name = "myLabelControl6";
			this.myLabelControl6.Size = new System.Drawing.Size(111, 19);
			this.myLabelControl6.TabIndex = 4;
			this.myLabelControl6.Text = "Sekunden pro Bild";
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(16, 58);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(40, 19);
			this.myLabelControl3.TabIndex = 2;
			this.myLabelControl3.Text = "Dauer:";
			// 
			// ConfigureSlideShowControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.durationSpinEdit);
			this.Controls.Add(this.myLabelControl6);
			this.Controls.Add(this.myLabelControl3);
			this.Controls.Add(this.templateComboBox);
			this.Controls.Add(this.myLabelControl1);
			this.Name = "ConfigureSlideShowControl";
			this.Padding = new System.Windows.Forms.Padding(16);
			this.Size = new System.Drawing.Size(297, 101);
			((System.ComponentModel.ISupportInitialize)(this.templateComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationSpinEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit templateComboBox;
		private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit durationSpinEdit;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
	}
}
