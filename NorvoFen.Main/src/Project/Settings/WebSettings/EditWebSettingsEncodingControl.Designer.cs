namespace NorvoFen.Main.Project.Settings.WebSettings
{
    partial class EditWebSettingsEncodingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineEncoding = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.compressHtmlFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelTextFileEncoding = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.optimizeHtmlCodeCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.compressCssInlineCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.compressJavaScriptInlineCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.compressJavaScriptFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.compressCssFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.encodingComboBoxEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.writeBomCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.compressHtmlFilesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optimizeHtmlCodeCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressCssInlineCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptInlineCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptFilesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressCssFilesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.encodingComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.writeBomCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lineEncoding
            // 
            this.lineEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineEncoding.Location = new System.Drawing.Point(0, 165);
            this.lineEncoding.Margin = new System.Windows.Forms.Padding(0);
            this.lineEncoding.Name = "lineEncoding";
            this.lineEncoding.Size = new System.Drawing.Size(332, 1);
            this.lineEncoding.TabIndex = 16;
            // 
            // compressHtmlFilesCheckEdit
            // 
            this.compressHtmlFilesCheckEdit.Location = new System.Drawing.Point(0, 78);
            this.compressHtmlFilesCheckEdit.Name = "compressHtmlFilesCheckEdit";
            this.compressHtmlFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.compressHtmlFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.compressHtmlFilesCheckEdit.Properties.AutoWidth = true;
            this.compressHtmlFilesCheckEdit.Properties.Caption = "HTML-Dateien komprimieren";
            this.compressHtmlFilesCheckEdit.Size = new System.Drawing.Size(202, 19);
            this.compressHtmlFilesCheckEdit.TabIndex = 13;
            // 
            // labelTextFileEncoding
            // 
            this.labelTextFileEncoding.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTextFileEncoding.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelTextFileEncoding.Appearance.Options.UseFont = true;
            this.labelTextFileEncoding.Appearance.Options.UseForeColor = true;
            this.labelTextFileEncoding.IsGrayed = false;
            this.labelTextFileEncoding.Location = new System.Drawing.Point(0, 192);
            this.labelTextFileEncoding.Name = "labelTextFileEncoding";
            this.labelTextFileEncoding.Size = new System.Drawing.Size(66, 19);
            this.labelTextFileEncoding.TabIndex = 17;
            this.labelTextFileEncoding.Text = "&Kodierung:";
            // 
            // optimizeHtmlCodeCheckBox
            // 
            this.optimizeHtmlCodeCheckBox.Location = new System.Drawing.Point(0, 0);
            this.optimizeHtmlCodeCheckBox.Name = "optimizeHtmlCodeCheckBox";
            this.optimizeHtmlCodeCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.optimizeHtmlCodeCheckBox.Properties.Appearance.Options.UseFont = true;
            this.optimizeHtmlCodeCheckBox.Properties.AutoWidth = true;
            this.optimizeHtmlCodeCheckBox.Properties.Caption = "HTML-Code optimieren";
            this.optimizeHtmlCodeCheckBox.Size = new System.Drawing.Size(168, 19);
            this.optimizeHtmlCodeCheckBox.TabIndex = 10;
            // 
            // compressCssInlineCheckEdit
            // 
            this.compressCssInlineCheckEdit.Location = new System.Drawing.Point(0, 104);
            this.compressCssInlineCheckEdit.Name = "compressCssInlineCheckEdit";
            this.compressCssInlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.compressCssInlineCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.compressCssInlineCheckEdit.Properties.AutoWidth = true;
            this.compressCssInlineCheckEdit.Properties.Caption = "Inline-CSS komprimieren";
            this.compressCssInlineCheckEdit.Size = new System.Drawing.Size(174, 19);
            this.compressCssInlineCheckEdit.TabIndex = 14;
            // 
            // compressJavaScriptInlineCheckEdit
            // 
            this.compressJavaScriptInlineCheckEdit.Location = new System.Drawing.Point(0, 130);
            this.compressJavaScriptInlineCheckEdit.Name = "compressJavaScriptInlineCheckEdit";
            this.compressJavaScriptInlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.compressJavaScriptInlineCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.compressJavaScriptInlineCheckEdit.Properties.AutoWidth = true;
            this.compressJavaScriptInlineCheckEdit.Properties.Caption = "Inline-JavaScript komprimieren";
            this.compressJavaScriptInlineCheckEdit.Size = new System.Drawing.Size(211, 19);
            this.compressJavaScriptInlineCheckEdit.TabIndex = 15;
            // 
            // compressJavaScriptFilesCheckEdit
            // 
            this.compressJavaScriptFilesCheckEdit.Location = new System.Drawing.Point(0, 52);
            this.compressJavaScriptFilesCheckEdit.Name = "compressJavaScriptFilesCheckEdit";
            this.compressJavaScriptFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.compressJavaScriptFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.compressJavaScriptFilesCheckEdit.Properties.AutoWidth = true;
            this.compressJavaScriptFilesCheckEdit.Properties.Caption = "JavaScript-Dateien komprimieren";
            this.compressJavaScriptFilesCheckEdit.Size = new System.Drawing.Size(225, 19);
            this.compressJavaScriptFilesCheckEdit.TabIndex = 12;
            // 
            // compressCssFilesCheckEdit
            // 
            this.compressCssFilesCheckEdit.Location = new System.Drawing.Point(0, 26);
            this.compressCssFilesCheckEdit.Name = "compressCssFilesCheckEdit";
            this.compressCssFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.compressCssFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.compressCssFilesCheckEdit.Properties.AutoWidth = true;
            this.compressCssFilesCheckEdit.Properties.Caption = "CSS-Dateien komprimieren";
            this.compressCssFilesCheckEdit.Size = new System.Drawing.Size(188, 19);
            this.compressCssFilesCheckEdit.TabIndex = 11;
            // 
            // encodingComboBoxEdit
            // 
            this.encodingComboBoxEdit.CueText = null;
            this.encodingComboBoxEdit.DisplayMember = null;
            this.encodingComboBoxEdit.Location = new System.Drawing.Point(74, 187);
            this.encodingComboBoxEdit.Name = "encodingComboBoxEdit";
            this.encodingComboBoxEdit.Properties.AllowFocused = false;
            this.encodingComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.encodingComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.encodingComboBoxEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.encodingComboBoxEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.encodingComboBoxEdit.Properties.AutoHeight = false;
            this.encodingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.encodingComboBoxEdit.Properties.DropDownRows = 20;
            this.encodingComboBoxEdit.Properties.NullValuePrompt = null;
            this.encodingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.encodingComboBoxEdit.Size = new System.Drawing.Size(112, 30);
            this.encodingComboBoxEdit.TabIndex = 18;
            this.encodingComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.encodingComboBoxEdit_SelectedIndexChanged);
            // 
            // writeBomCheckEdit
            // 
            this.writeBomCheckEdit.Location = new System.Drawing.Point(193, 192);
            this.writeBomCheckEdit.Name = "writeBomCheckEdit";
            this.writeBomCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.writeBomCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.writeBomCheckEdit.Properties.AutoWidth = true;
            this.writeBomCheckEdit.Properties.Caption = "BOM schreiben";
            this.writeBomCheckEdit.Size = new System.Drawing.Size(117, 19);
            this.writeBomCheckEdit.TabIndex = 19;
            this.writeBomCheckEdit.CheckedChanged += new System.EventHandler(this.writeBomCheckEdit_CheckedChanged);
            // 
            // EditWebSettingsEncodingControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lineEncoding);
            this.Controls.Add(this.compressHtmlFilesCheckEdit);
            this.Controls.Add(this.labelTextFileEncoding);
            this.Controls.Add(this.optimizeHtmlCodeCheckBox);
            this.Controls.Add(this.compressCssInlineCheckEdit);
            this.Controls.Add(this.compressJavaScriptInlineCheckEdit);
            this.Controls.Add(this.compressJavaScriptFilesCheckEdit);
            this.Controls.Add(this.compressCssFilesCheckEdit);
            this.Controls.Add(this.encodingComboBoxEdit);
            this.Controls.Add(this.writeBomCheckEdit);
            this.Name = "EditWebSettingsEncodingControl";
            this.Size = new System.Drawing.Size(332, 222);
            ((System.ComponentModel.ISupportInitialize)(this.compressHtmlFilesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optimizeHtmlCodeCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressCssInlineCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptInlineCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptFilesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compressCssFilesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.encodingComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.writeBomCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineEncoding;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressHtmlFilesCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextFileEncoding;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit optimizeHtmlCodeCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressCssInlineCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressJavaScriptInlineCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressJavaScriptFilesCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressCssFilesCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit encodingComboBoxEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit writeBomCheckEdit;
    }
}
