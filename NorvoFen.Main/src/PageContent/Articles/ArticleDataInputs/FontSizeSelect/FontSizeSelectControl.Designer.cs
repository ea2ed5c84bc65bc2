namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontSizeSelect
{
    partial class FontSizeSelectControl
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
            this.unitComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.valueControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // unitComboBox
            // 
            this.unitComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unitComboBox.CueText = null;
            this.unitComboBox.DisplayMember = null;
            this.unitComboBox.Location = new System.Drawing.Point(76, 0);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Properties.AllowFocused = false;
            this.unitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.unitComboBox.Properties.Appearance.Options.UseFont = true;
            this.unitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.unitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.unitComboBox.Properties.AutoHeight = false;
            this.unitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitComboBox.Properties.DropDownRows = 20;
            this.unitComboBox.Properties.NullValuePrompt = null;
            this.unitComboBox.Size = new System.Drawing.Size(59, 30);
            this.unitComboBox.TabIndex = 4;
            this.unitComboBox.SelectedIndexChanged += new System.EventHandler(this.unitComboBox_SelectedIndexChanged);
            // 
            // valueControl
            // 
            this.valueControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.valueControl.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.valueControl.Location = new System.Drawing.Point(0, 0);
            this.valueControl.Name = "valueControl";
            this.valueControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.valueControl.Properties.Appearance.Options.UseFont = true;
            this.valueControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.valueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valueControl.Properties.AutoHeight = false;
            this.valueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.valueControl.Properties.Mask.EditMask = "f2";
            this.valueControl.Size = new System.Drawing.Size(73, 30);
            this.valueControl.TabIndex = 3;
            this.valueControl.EditValueChanged += new System.EventHandler(this.valueControl_EditValueChanged);
            // 
            // FontSizeSelectControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.valueControl);
            this.Name = "FontSizeSelectControl";
            this.Size = new System.Drawing.Size(136, 30);
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit valueControl;
    }
}
