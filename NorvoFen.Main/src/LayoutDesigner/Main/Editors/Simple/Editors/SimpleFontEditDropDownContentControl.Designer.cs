namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    partial class SimpleFontEditDropDownContentControl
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
            this.fontFamilyListBoxControl = new SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl();
            this.fontSizeListBoxControl = new SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.fontFamilyListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // fontFamilyListBoxControl
            // 
            this.fontFamilyListBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fontFamilyListBoxControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fontFamilyListBoxControl.Appearance.Options.UseFont = true;
            this.fontFamilyListBoxControl.Location = new System.Drawing.Point(0, 0);
            this.fontFamilyListBoxControl.Name = "fontFamilyListBoxControl";
            this.fontFamilyListBoxControl.Size = new System.Drawing.Size(191, 205);
            this.fontFamilyListBoxControl.TabIndex = 0;
            this.fontFamilyListBoxControl.SelectedIndexChanged += new System.EventHandler(this.fontFamilyListBoxControl_SelectedIndexChanged);
            // 
            // fontSizeListBoxControl
            // 
            this.fontSizeListBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fontSizeListBoxControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fontSizeListBoxControl.Appearance.Options.UseFont = true;
            this.fontSizeListBoxControl.Location = new System.Drawing.Point(200, 0);
            this.fontSizeListBoxControl.Name = "fontSizeListBoxControl";
            this.fontSizeListBoxControl.Size = new System.Drawing.Size(136, 205);
            this.fontSizeListBoxControl.TabIndex = 0;
            this.fontSizeListBoxControl.SelectedIndexChanged += new System.EventHandler(this.fontSizeListBoxControl_SelectedIndexChanged);
            // 
            // SimpleFontEditDropDownContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fontSizeListBoxControl);
            this.Controls.Add(this.fontFamilyListBoxControl);
            this.Name = "SimpleFontEditDropDownContentControl";
            this.Size = new System.Drawing.Size(336, 205);
            ((System.ComponentModel.ISupportInitialize)(this.fontFamilyListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeListBoxControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl fontFamilyListBoxControl;
        private SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl fontSizeListBoxControl;
    }
}
