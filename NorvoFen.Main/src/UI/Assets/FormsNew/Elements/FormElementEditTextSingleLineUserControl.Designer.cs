namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
    partial class FormElementEditTextSingleLineUserControl {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditTextSingleLineUserControl));
            this.maxLengthTextBox = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.widthTextBox = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.inputRequiredCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.maxLengthLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.defaultTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // maxLengthTextBox
            // 
            resources.ApplyResources(this.maxLengthTextBox, "maxLengthTextBox");
            this.maxLengthTextBox.Name = "maxLengthTextBox";
            this.maxLengthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxLengthTextBox.Properties.Appearance.Font")));
            this.maxLengthTextBox.Properties.Appearance.Options.UseFont = true;
            this.maxLengthTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.maxLengthTextBox.Properties.IsFloatValue = false;
            this.maxLengthTextBox.Properties.Mask.EditMask = resources.GetString("maxLengthTextBox.Properties.Mask.EditMask");
            this.maxLengthTextBox.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maxLengthTextBox.EditValueChanged += new System.EventHandler(this.maxLengthTextBox_EditValueChanged);
            // 
            // widthTextBox
            // 
            resources.ApplyResources(this.widthTextBox, "widthTextBox");
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("widthTextBox.Properties.Appearance.Font")));
            this.widthTextBox.Properties.Appearance.Options.UseFont = true;
            this.widthTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.widthTextBox.Properties.IsFloatValue = false;

            this.widthTextBox.Properties.Mask.EditMask = resources.GetString("widthTextBox.Properties.Mask.EditMask");
            this.widthTextBox.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.widthTextBox.EditValueChanged += new System.EventHandler(this.widthTextBox_EditValueChanged);
            
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // inputRequiredCheckBox
            // 
            resources.ApplyResources(this.inputRequiredCheckBox, "inputRequiredCheckBox");
            this.inputRequiredCheckBox.Name = "inputRequiredCheckBox";
            this.inputRequiredCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputRequiredCheckBox.Properties.Appearance.Font")));
            this.inputRequiredCheckBox.Properties.Appearance.Options.UseFont = true;
            this.inputRequiredCheckBox.Properties.AutoWidth = true;
            this.inputRequiredCheckBox.Properties.Caption = resources.GetString("inputRequiredCheckBox.Properties.Caption");
            this.inputRequiredCheckBox.CheckedChanged += new System.EventHandler(this.inputRequiredCheckBox_CheckedChanged);
            // 
            // maxLengthLabel
            // 
            this.maxLengthLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxLengthLabel.Appearance.Font")));
            resources.ApplyResources(this.maxLengthLabel, "maxLengthLabel");
            this.maxLengthLabel.Name = "maxLengthLabel";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // defaultTextBox
            // 
            resources.ApplyResources(this.defaultTextBox, "defaultTextBox");
            this.defaultTextBox.Name = "defaultTextBox";
            this.defaultTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultTextBox.Properties.Appearance.Font")));
            this.defaultTextBox.Properties.Appearance.Options.UseFont = true;
            this.defaultTextBox.EditValueChanged += new System.EventHandler(this.defaultTextBox_EditValueChanged);
            // 
            // FormElementEditTextSingleLineUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormElementEditTextSingleLineUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.maxLengthTextBox);
            this.Controls.Add(this.widthTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.inputRequiredCheckBox);
            this.Controls.Add(this.maxLengthLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.defaultTextBox);
            this.Name = "FormElementEditTextSingleLineUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.maxLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit maxLengthTextBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit widthTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit inputRequiredCheckBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxLengthLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit defaultTextBox;
    }
}
