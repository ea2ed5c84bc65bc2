namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
    partial class ItemTemplateSelectUserControl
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
            this.extendedComboBox1 = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedComboBox1
            // 
            this.extendedComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedComboBox1.CueText = null;
            this.extendedComboBox1.Location = new System.Drawing.Point(0, 0);
            this.extendedComboBox1.Name = "extendedComboBox1";
            this.extendedComboBox1.Properties.AllowFocused = false;
            this.extendedComboBox1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extendedComboBox1.Properties.Appearance.Options.UseFont = true;
            this.extendedComboBox1.Properties.AutoHeight = false;
            this.extendedComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extendedComboBox1.Properties.DropDownRows = 20;
            this.extendedComboBox1.Properties.NullValuePrompt = null;
            this.extendedComboBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.extendedComboBox1.Size = new System.Drawing.Size(100, 30);
            this.extendedComboBox1.TabIndex = 0;
            this.extendedComboBox1.SelectedIndexChanged += new System.EventHandler(this.extendedComboBox1_SelectedIndexChanged);
            this.extendedComboBox1.TextChanged += new System.EventHandler(this.extendedComboBox1_TextUpdate);
            // 
            // ItemTemplateSelectUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.extendedComboBox1);
            this.MaximumSize = new System.Drawing.Size(2048, 30);
            this.MinimumSize = new System.Drawing.Size(100, 30);
            this.Name = "ItemTemplateSelectUserControl";
            this.Size = new System.Drawing.Size(100, 30);
            this.Load += new System.EventHandler(this.ItemTemplateSelectUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit extendedComboBox1;
    }
}
