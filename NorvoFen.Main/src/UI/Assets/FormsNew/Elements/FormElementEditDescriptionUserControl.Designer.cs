namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
    partial class FormElementEditDescriptionUserControl {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditDescriptionUserControl));
            this.descriptionTextControl = new NorvoFen.Main.UI.Html.Advanced.AdvancedAdvancedHtmlEditorUserControl();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.SuspendLayout();
            // 
            // descriptionTextControl
            // 
            resources.ApplyResources(this.descriptionTextControl, "descriptionTextControl");
            this.descriptionTextControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descriptionTextControl.Appearance.Font")));
            this.descriptionTextControl.Appearance.Options.UseFont = true;
            this.descriptionTextControl.IsModified = false;
            this.descriptionTextControl.Name = "descriptionTextControl";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.ForeColor")));
            this.label2.Name = "label2";
            // 
            // FormElementEditDescriptionUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormElementEditDescriptionUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.descriptionTextControl);
            this.Name = "FormElementEditDescriptionUserControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private NorvoFen.Main.UI.Html.Advanced.AdvancedAdvancedHtmlEditorUserControl descriptionTextControl;
    }
}
