namespace NorvoFen.Main.Articles.ArticleDataInputs.TokenEdit {
    partial class TokenEditUserControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.tokenEdit = new SolsaRel.Skinning.CustomTokenEdit.MyTokenEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tokenEdit
            // 
            this.tokenEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tokenEdit.Location = new System.Drawing.Point(0, 0);
            this.tokenEdit.Name = "tokenEdit";
            this.tokenEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tokenEdit.Properties.Appearance.Options.UseFont = true;
            this.tokenEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.tokenEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.tokenEdit.Properties.AutoHeightMode = DevExpress.XtraEditors.TokenEditAutoHeightMode.RestrictedExpand;
            this.tokenEdit.Properties.DropDownRowCount = 20;
            this.tokenEdit.Properties.EditMode = DevExpress.XtraEditors.TokenEditMode.TokenList;
            this.tokenEdit.Properties.EditValueType = DevExpress.XtraEditors.TokenEditValueType.String;
            this.tokenEdit.Properties.MaxExpandLines = 1;
            this.tokenEdit.Properties.PopupFilterMode = DevExpress.XtraEditors.TokenEditPopupFilterMode.StartWith;
            this.tokenEdit.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokenEdit.Size = new System.Drawing.Size(431, 26);
            this.tokenEdit.TabIndex = 1;
            this.tokenEdit.ValidateToken += new DevExpress.XtraEditors.TokenEditValidateTokenEventHandler(this.tokenEdit_ValidateToken);
            // 
            // TokenEditUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tokenEdit);
            this.Name = "TokenEditUserControl";
            this.Size = new System.Drawing.Size(431, 26);
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomTokenEdit.MyTokenEdit tokenEdit;
    }
}
