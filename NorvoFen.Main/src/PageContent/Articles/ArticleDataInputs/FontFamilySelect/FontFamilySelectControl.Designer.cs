namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontFamilySelect
{
    partial class FontFamilySelectControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.fontFamilyComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fontFamilyComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fontFamilyComboBox
            // 
            this.fontFamilyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fontFamilyComboBox.CueText = null;
            this.fontFamilyComboBox.DisplayMember = null;
            this.fontFamilyComboBox.Location = new System.Drawing.Point(0, 0);
            this.fontFamilyComboBox.Name = "fontFamilyComboBox";
            this.fontFamilyComboBox.Properties.AllowFocused = false;
            this.fontFamilyComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fontFamilyComboBox.Properties.Appearance.Options.UseFont = true;
            this.fontFamilyComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.fontFamilyComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.fontFamilyComboBox.Properties.AutoHeight = false;
            this.fontFamilyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontFamilyComboBox.Properties.DropDownRows = 20;
            this.fontFamilyComboBox.Properties.NullValuePrompt = null;
            this.fontFamilyComboBox.Size = new System.Drawing.Size(170, 30);
            this.fontFamilyComboBox.TabIndex = 5;
            this.fontFamilyComboBox.SelectedIndexChanged += new System.EventHandler(this.fontFamilyComboBox_SelectedIndexChanged);
            // 
            // FontFamilySelectControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fontFamilyComboBox);
            this.Name = "FontFamilySelectControl";
            this.Size = new System.Drawing.Size(170, 30);
            ((System.ComponentModel.ISupportInitialize)(this.fontFamilyComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit fontFamilyComboBox;

    }
}
