namespace NorvoFen.Main.UI.Assets.Images.Other
{
    using System.Windows.Forms;
    using global::SolsaRel.General.Base;
    using global::SolsaRel.Skinning.CustomCheckEdit;
    using global::SolsaRel.Skinning.CustomComboBoxEdit;
    using global::SolsaRel.Skinning.CustomHyperLinkEdit;
    using global::SolsaRel.Skinning.CustomLabelEdit;
    using global::SolsaRel.Skinning.CustomPanel;
    using global::SolsaRel.Skinning.CustomTextEdit;
    using global::NorvoFen.Main.Code.AppHost;
    using global::NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase;

    /// <summary>
    /// Form.
    /// </summary>
    partial class AskExtendedImportSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region -- Windows Form Designer generated code ---------------------------------------------

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the
        /// code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskExtendedImportSettingsForm));
            this.mainPanelControl = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.sizePanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.maximumHeightTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.maximumWidthTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.maximumHeightCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.maximumWidthCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.resizeKindComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.maxHeightLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.maxWidthLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.adjustSizeCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.fileNamePanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.variableHelpButton = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.prefixLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.variableLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.prefixTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.variableTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.autoGenerateFileNamesCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizePanel)).BeginInit();
            this.sizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustSizeCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileNamePanel)).BeginInit();
            this.fileNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mainPanelControl.Appearance.BackColor")));
            this.mainPanelControl.Appearance.Options.UseBackColor = true;
            this.mainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanelControl.Controls.Add(this.sizePanel);
            this.mainPanelControl.Controls.Add(this.adjustSizeCheckBox);
            this.mainPanelControl.Controls.Add(this.fileNamePanel);
            this.mainPanelControl.Controls.Add(this.autoGenerateFileNamesCheckBox);
            resources.ApplyResources(this.mainPanelControl, "mainPanelControl");
            this.mainPanelControl.Name = "mainPanelControl";
            // 
            // sizePanel
            // 
            resources.ApplyResources(this.sizePanel, "sizePanel");
            this.sizePanel.Controls.Add(this.maximumHeightTextBox);
            this.sizePanel.Controls.Add(this.maximumWidthTextBox);
            this.sizePanel.Controls.Add(this.maximumHeightCheckBox);
            this.sizePanel.Controls.Add(this.maximumWidthCheckBox);
            this.sizePanel.Controls.Add(this.resizeKindComboBox);
            this.sizePanel.Controls.Add(this.maxHeightLabel);
            this.sizePanel.Controls.Add(this.maxWidthLabel);
            this.sizePanel.Name = "sizePanel";
            // 
            // maximumHeightTextBox
            // 
            this.maximumHeightTextBox.Bold = false;
            resources.ApplyResources(this.maximumHeightTextBox, "maximumHeightTextBox");
            this.maximumHeightTextBox.Name = "maximumHeightTextBox";
            this.maximumHeightTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumHeightTextBox.Properties.Appearance.Font")));
            this.maximumHeightTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightTextBox.EditValueChanged += new System.EventHandler(this.maximumHeightTextBox_TextChanged);
            // 
            // maximumWidthTextBox
            // 
            this.maximumWidthTextBox.Bold = false;
            resources.ApplyResources(this.maximumWidthTextBox, "maximumWidthTextBox");
            this.maximumWidthTextBox.Name = "maximumWidthTextBox";
            this.maximumWidthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumWidthTextBox.Properties.Appearance.Font")));
            this.maximumWidthTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthTextBox.EditValueChanged += new System.EventHandler(this.maximumWidthTextBox_TextChanged);
            // 
            // maximumHeightCheckBox
            // 
            resources.ApplyResources(this.maximumHeightCheckBox, "maximumHeightCheckBox");
            this.maximumHeightCheckBox.Name = "maximumHeightCheckBox";
            this.maximumHeightCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumHeightCheckBox.Properties.Appearance.Font")));
            this.maximumHeightCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightCheckBox.Properties.AutoWidth = true;
            this.maximumHeightCheckBox.Properties.Caption = resources.GetString("maximumHeightCheckBox.Properties.Caption");
            this.maximumHeightCheckBox.CheckedChanged += new System.EventHandler(this.maximumHeightCheckBox_CheckedChanged);
            // 
            // maximumWidthCheckBox
            // 
            resources.ApplyResources(this.maximumWidthCheckBox, "maximumWidthCheckBox");
            this.maximumWidthCheckBox.Name = "maximumWidthCheckBox";
            this.maximumWidthCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumWidthCheckBox.Properties.Appearance.Font")));
            this.maximumWidthCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthCheckBox.Properties.AutoWidth = true;
            this.maximumWidthCheckBox.Properties.Caption = resources.GetString("maximumWidthCheckBox.Properties.Caption");
            this.maximumWidthCheckBox.CheckedChanged += new System.EventHandler(this.maximumWidthCheckBox_CheckedChanged);
            // 
            // resizeKindComboBox
            // 
            resources.ApplyResources(this.resizeKindComboBox, "resizeKindComboBox");
            this.resizeKindComboBox.Name = "resizeKindComboBox";
            this.resizeKindComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resizeKindComboBox.Properties.Appearance.Font")));
            this.resizeKindComboBox.Properties.Appearance.Options.UseFont = true;
            this.resizeKindComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resizeKindComboBox.Properties.Buttons"))))});
            this.resizeKindComboBox.Properties.DropDownRows = 20;
            this.resizeKindComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.resizeKindComboBox.SelectedIndexChanged += new System.EventHandler(this.resizeKindComboBox_SelectedIndexChanged);
            // 
            // maxHeightLabel
            // 
            this.maxHeightLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxHeightLabel.Appearance.Font")));
            resources.ApplyResources(this.maxHeightLabel, "maxHeightLabel");
            this.maxHeightLabel.Name = "maxHeightLabel";
            // 
            // maxWidthLabel
            // 
            this.maxWidthLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxWidthLabel.Appearance.Font")));
            resources.ApplyResources(this.maxWidthLabel, "maxWidthLabel");
            this.maxWidthLabel.Name = "maxWidthLabel";
            // 
            // adjustSizeCheckBox
            // 
            resources.ApplyResources(this.adjustSizeCheckBox, "adjustSizeCheckBox");
            this.adjustSizeCheckBox.Name = "adjustSizeCheckBox";
            this.adjustSizeCheckBox.Properties.AllowFocused = false;
            this.adjustSizeCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("adjustSizeCheckBox.Properties.Appearance.Font")));
            this.adjustSizeCheckBox.Properties.Appearance.Options.UseFont = true;
            this.adjustSizeCheckBox.Properties.AutoWidth = true;
            this.adjustSizeCheckBox.Properties.Caption = resources.GetString("adjustSizeCheckBox.Properties.Caption");
            this.adjustSizeCheckBox.CheckedChanged += new System.EventHandler(this.myCheckEdit1_CheckedChanged);
            // 
            // fileNamePanel
            // 
            resources.ApplyResources(this.fileNamePanel, "fileNamePanel");
            this.fileNamePanel.Controls.Add(this.variableHelpButton);
            this.fileNamePanel.Controls.Add(this.prefixLabel);
            this.fileNamePanel.Controls.Add(this.postfixLabel);
            this.fileNamePanel.Controls.Add(this.postfixTextBox);
            this.fileNamePanel.Controls.Add(this.variableLabel);
            this.fileNamePanel.Controls.Add(this.prefixTextBox);
            this.fileNamePanel.Controls.Add(this.variableTextBox);
            this.fileNamePanel.Name = "fileNamePanel";
            // 
            // variableHelpButton
            // 
            this.variableHelpButton.AllowAutoWidth = true;
            this.variableHelpButton.CausesValidation = false;
            resources.ApplyResources(this.variableHelpButton, "variableHelpButton");
            this.variableHelpButton.Name = "variableHelpButton";
            this.variableHelpButton.Properties.AllowFocused = false;
            this.variableHelpButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("variableHelpButton.Properties.Appearance.BackColor")));
            this.variableHelpButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableHelpButton.Properties.Appearance.Font")));
            this.variableHelpButton.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("variableHelpButton.Properties.Appearance.ForeColor")));
            this.variableHelpButton.Properties.Appearance.Options.UseBackColor = true;
            this.variableHelpButton.Properties.Appearance.Options.UseFont = true;
            this.variableHelpButton.Properties.Appearance.Options.UseForeColor = true;
            this.variableHelpButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.variableHelpButton.Properties.ReadOnly = true;
            this.variableHelpButton.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // prefixLabel
            // 
            this.prefixLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("prefixLabel.Appearance.Font")));
            resources.ApplyResources(this.prefixLabel, "prefixLabel");
            this.prefixLabel.Name = "prefixLabel";
            // 
            // postfixLabel
            // 
            this.postfixLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("postfixLabel.Appearance.Font")));
            resources.ApplyResources(this.postfixLabel, "postfixLabel");
            this.postfixLabel.Name = "postfixLabel";
            // 
            // postfixTextBox
            // 
            this.postfixTextBox.Bold = false;
            resources.ApplyResources(this.postfixTextBox, "postfixTextBox");
            this.postfixTextBox.Name = "postfixTextBox";
            this.postfixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("postfixTextBox.Properties.Appearance.Font")));
            this.postfixTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // variableLabel
            // 
            this.variableLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableLabel.Appearance.Font")));
            resources.ApplyResources(this.variableLabel, "variableLabel");
            this.variableLabel.Name = "variableLabel";
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.Bold = false;
            resources.ApplyResources(this.prefixTextBox, "prefixTextBox");
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("prefixTextBox.Properties.Appearance.Font")));
            this.prefixTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // variableTextBox
            // 
            this.variableTextBox.Bold = false;
            resources.ApplyResources(this.variableTextBox, "variableTextBox");
            this.variableTextBox.Name = "variableTextBox";
            this.variableTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableTextBox.Properties.Appearance.Font")));
            this.variableTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // autoGenerateFileNamesCheckBox
            // 
            resources.ApplyResources(this.autoGenerateFileNamesCheckBox, "autoGenerateFileNamesCheckBox");
            this.autoGenerateFileNamesCheckBox.Name = "autoGenerateFileNamesCheckBox";
            this.autoGenerateFileNamesCheckBox.Properties.AllowFocused = false;
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("autoGenerateFileNamesCheckBox.Properties.Appearance.Font")));
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.autoGenerateFileNamesCheckBox.Properties.AutoWidth = true;
            this.autoGenerateFileNamesCheckBox.Properties.Caption = resources.GetString("autoGenerateFileNamesCheckBox.Properties.Caption");
            this.autoGenerateFileNamesCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateFileNamesCheckBox_CheckedChanged);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // AskExtendedImportSettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AskExtendedImportSettingsForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.mainPanelControl);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskExtendedImportSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AskExtendedImportSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            this.mainPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizePanel)).EndInit();
            this.sizePanel.ResumeLayout(false);
            this.sizePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustSizeCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileNamePanel)).EndInit();
            this.fileNamePanel.ResumeLayout(false);
            this.fileNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion -- Windows Form Designer generated code ------------------------------------------

        SolsaRel.Skinning.CustomPanel.MyPanelControl mainPanelControl;
        SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        SolsaRel.Skinning.CustomPanel.MyPanelControl fileNamePanel;
        SolsaRel.Skinning.CustomPanel.MyPanelControl sizePanel;
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit autoGenerateFileNamesCheckBox;
        SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit variableHelpButton;
        SolsaRel.Skinning.CustomLabelEdit.MyLabelControl prefixLabel;

        SolsaRel.Skinning.CustomLabelEdit.MyLabelControl postfixLabel;
        SolsaRel.Skinning.CustomTextEdit.MyTextEdit postfixTextBox;
        SolsaRel.Skinning.CustomLabelEdit.MyLabelControl variableLabel;
        SolsaRel.Skinning.CustomTextEdit.MyTextEdit prefixTextBox;
        SolsaRel.Skinning.CustomTextEdit.MyTextEdit variableTextBox;
        SolsaRel.Skinning.CustomTextEdit.MyTextEdit maximumHeightTextBox;
        SolsaRel.Skinning.CustomTextEdit.MyTextEdit maximumWidthTextBox;
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit maximumHeightCheckBox;
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit maximumWidthCheckBox;
        SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit resizeKindComboBox;
        SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxHeightLabel;
        SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxWidthLabel;
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit adjustSizeCheckBox;
    }
}
