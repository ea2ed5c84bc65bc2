namespace NorvoFen.Main.UI.Assets.FormsNew.Elements
{
    partial class FormElementEditHiddenUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditHiddenUserControl));
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textTextBox
            // 
            resources.ApplyResources(this.textTextBox, "textTextBox");
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textTextBox.Properties.Appearance.Font")));
            this.textTextBox.Properties.Appearance.Options.UseFont = true;
            this.textTextBox.Properties.NullValuePrompt = resources.GetString("textTextBox.Properties.NullValuePrompt");
            this.textTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // FormElementEditHiddenUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormElementEditHiddenUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textTextBox);
            this.Name = "FormElementEditHiddenUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.textTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit textTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
    }
}
