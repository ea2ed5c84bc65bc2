namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements
{
    partial class FormElementEditListUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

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
            optionsTextBox = new ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            nameTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            label2 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            label1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            inputRequiredCheckBox = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            maxLengthTextBox = new ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            maxLengthLabel = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            multiSelectCheckEdit = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            myLabelControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            defaultTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)optionsTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inputRequiredCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maxLengthTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maxLengthTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)multiSelectCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)defaultTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)defaultTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // optionsTextBox
            // 
            optionsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            optionsTextBox.CueText = "Mehrere Elemente durch Strichpunkt trennen";
            optionsTextBox.Location = new global::System.Drawing.Point(93, 37);
            optionsTextBox.Name = "optionsTextBox";
            optionsTextBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            optionsTextBox.Properties.Appearance.Options.UseFont = true;
            optionsTextBox.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(189, 191, 193);
            optionsTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            optionsTextBox.Properties.NullValuePrompt = null;
            optionsTextBox.Size = new global::System.Drawing.Size(200, 129);
            optionsTextBox.TabIndex = 3;
            optionsTextBox.EditValueChanged += optionsTextBox_EditValueChanged;
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nameTextBox.CueText = "Name";
            nameTextBox.Location = new global::System.Drawing.Point(93, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(189, 191, 193);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new global::System.Drawing.Size(200, 30);
            nameTextBox.TabIndex = 1;
            nameTextBox.EditValueChanged += nameTextBox_EditValueChanged;
            // 
            // label2
            // 
            label2.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            label2.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            label2.IsGrayed = false;
            label2.Location = new global::System.Drawing.Point(0, 42);
            label2.Name = "label2";
            label2.Size = new global::System.Drawing.Size(59, 19);
            label2.TabIndex = 2;
            label2.Text = "Elemente:";
            // 
            // label1
            // 
            label1.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            label1.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            label1.IsGrayed = false;
            label1.Location = new global::System.Drawing.Point(0, 5);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(80, 19);
            label1.TabIndex = 0;
            label1.Text = "Bezeichnung:";
            // 
            // inputRequiredCheckBox
            // 
            inputRequiredCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            inputRequiredCheckBox.Location = new global::System.Drawing.Point(93, 210);
            inputRequiredCheckBox.Name = "inputRequiredCheckBox";
            inputRequiredCheckBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            inputRequiredCheckBox.Properties.Appearance.Options.UseFont = true;
            inputRequiredCheckBox.Properties.AutoWidth = true;
            inputRequiredCheckBox.Properties.Caption = "Eingabe erforderlich";
            inputRequiredCheckBox.Size = new global::System.Drawing.Size(144, 19);
            inputRequiredCheckBox.TabIndex = 6;
            inputRequiredCheckBox.CheckedChanged += inputRequiredCheckBox_CheckedChanged;
            // 
            // maxLengthTextBox
            // 
            maxLengthTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            maxLengthTextBox.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            maxLengthTextBox.Location = new global::System.Drawing.Point(93, 173);
            maxLengthTextBox.Name = "maxLengthTextBox";
            maxLengthTextBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            maxLengthTextBox.Properties.Appearance.Options.UseFont = true;
            maxLengthTextBox.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(189, 191, 193);
            maxLengthTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            maxLengthTextBox.Properties.AutoHeight = false;
            maxLengthTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            maxLengthTextBox.Properties.IsFloatValue = false;
            maxLengthTextBox.Properties.Mask.EditMask = "N00";
            maxLengthTextBox.Properties.MaxValue = new decimal(new int[] { 50, 0, 0, 0 });
            maxLengthTextBox.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            maxLengthTextBox.Size = new global::System.Drawing.Size(68, 30);
            maxLengthTextBox.TabIndex = 5;
            maxLengthTextBox.EditValueChanged += maxLengthTextBox_EditValueChanged;
            // 
            // maxLengthLabel
            // 
            maxLengthLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            maxLengthLabel.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            maxLengthLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            maxLengthLabel.IsGrayed = false;
            maxLengthLabel.Location = new global::System.Drawing.Point(0, 178);
            maxLengthLabel.Name = "maxLengthLabel";
            maxLengthLabel.Size = new global::System.Drawing.Size(39, 19);
            maxLengthLabel.TabIndex = 4;
            maxLengthLabel.Text = "Zeilen:";
            // 
            // multiSelectCheckEdit
            // 
            multiSelectCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            multiSelectCheckEdit.Location = new global::System.Drawing.Point(93, 236);
            multiSelectCheckEdit.Name = "multiSelectCheckEdit";
            multiSelectCheckEdit.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            multiSelectCheckEdit.Properties.Appearance.Options.UseFont = true;
            multiSelectCheckEdit.Properties.AutoWidth = true;
            multiSelectCheckEdit.Properties.Caption = "Mehrfachauswahl";
            multiSelectCheckEdit.Size = new global::System.Drawing.Size(130, 19);
            multiSelectCheckEdit.TabIndex = 7;
            multiSelectCheckEdit.CheckedChanged += multiSelectCheckEdit_CheckedChanged;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            myLabelControl1.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new global::System.Drawing.Point(0, 267);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new global::System.Drawing.Size(85, 19);
            myLabelControl1.TabIndex = 8;
            myLabelControl1.Text = "Standardwert:";
            // 
            // defaultTextBox
            // 
            defaultTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            defaultTextBox.CueText = null;
            defaultTextBox.Location = new global::System.Drawing.Point(93, 262);
            defaultTextBox.Name = "defaultTextBox";
            defaultTextBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            defaultTextBox.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            defaultTextBox.Properties.Appearance.Options.UseFont = true;
            defaultTextBox.Properties.Appearance.Options.UseForeColor = true;
            defaultTextBox.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(189, 191, 193);
            defaultTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            defaultTextBox.Properties.AutoHeight = false;
            defaultTextBox.Properties.NullValuePrompt = null;
            defaultTextBox.Size = new global::System.Drawing.Size(200, 30);
            defaultTextBox.TabIndex = 9;
            defaultTextBox.EditValueChanged += defaultTextBox_EditValueChanged;
            // 
            // FormElementEditListUserControl
            // 
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            Appearance.BackColor = global::System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = global::System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            Controls.Add(myLabelControl1);
            Controls.Add(defaultTextBox);
            Controls.Add(maxLengthTextBox);
            Controls.Add(maxLengthLabel);
            Controls.Add(multiSelectCheckEdit);
            Controls.Add(inputRequiredCheckBox);
            Controls.Add(optionsTextBox);
            Controls.Add(nameTextBox);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "FormElementEditListUserControl";
            Size = new global::System.Drawing.Size(293, 292);
            ((System.ComponentModel.ISupportInitialize)optionsTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nameTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)inputRequiredCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)maxLengthTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)maxLengthTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)multiSelectCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)defaultTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)defaultTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit optionsTextBox;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit inputRequiredCheckBox;
        private ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit maxLengthTextBox;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl maxLengthLabel;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit multiSelectCheckEdit;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit defaultTextBox;
    }
}
