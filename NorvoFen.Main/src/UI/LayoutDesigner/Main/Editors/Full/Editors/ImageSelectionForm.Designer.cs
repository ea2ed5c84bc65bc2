namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors {
    partial class ImageSelectionForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows -Form-Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectionForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.buttonBrowse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.fileNameTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonNoImage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.imageDimensionsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonPreviewOptions = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonBrowse);
            this.panelControl1.Controls.Add(this.fileNameTextEdit);
            this.panelControl1.Controls.Add(this.previewControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowse.Appearance.Font")));
            this.buttonBrowse.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowse.Appearance.GradientMode")));
            this.buttonBrowse.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Appearance.Image")));
            this.buttonBrowse.Appearance.Options.UseFont = true;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.WantDrawFocusRectangle = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // fileNameTextEdit
            // 
            resources.ApplyResources(this.fileNameTextEdit, "fileNameTextEdit");
            this.fileNameTextEdit.Bold = false;
            this.fileNameTextEdit.Name = "fileNameTextEdit";
            this.fileNameTextEdit.Properties.AccessibleDescription = resources.GetString("fileNameTextEdit.Properties.AccessibleDescription");
            this.fileNameTextEdit.Properties.AccessibleName = resources.GetString("fileNameTextEdit.Properties.AccessibleName");
            this.fileNameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNameTextEdit.Properties.Appearance.Font")));
            this.fileNameTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("fileNameTextEdit.Properties.Appearance.GradientMode")));
            this.fileNameTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("fileNameTextEdit.Properties.Appearance.Image")));
            this.fileNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.fileNameTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.fileNameTextEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.fileNameTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("fileNameTextEdit.Properties.AutoHeight")));
            this.fileNameTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("fileNameTextEdit.Properties.Mask.AutoComplete")));
            this.fileNameTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("fileNameTextEdit.Properties.Mask.BeepOnError")));
            this.fileNameTextEdit.Properties.Mask.EditMask = resources.GetString("fileNameTextEdit.Properties.Mask.EditMask");
            this.fileNameTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("fileNameTextEdit.Properties.Mask.IgnoreMaskBlank")));
            this.fileNameTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("fileNameTextEdit.Properties.Mask.MaskType")));
            this.fileNameTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("fileNameTextEdit.Properties.Mask.PlaceHolder")));
            this.fileNameTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("fileNameTextEdit.Properties.Mask.SaveLiteral")));
            this.fileNameTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("fileNameTextEdit.Properties.Mask.ShowPlaceHolders")));
            this.fileNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("fileNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.fileNameTextEdit.Properties.NullValuePrompt = resources.GetString("fileNameTextEdit.Properties.NullValuePrompt");
            this.fileNameTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("fileNameTextEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.fileNameTextEdit.Properties.ReadOnly = true;
            this.fileNameTextEdit.EditValueChanged += new System.EventHandler(this.fileNameTextEdit_EditValueChanged);
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previewControl.Appearance.Font")));
            this.previewControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("previewControl.Appearance.GradientMode")));
            this.previewControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("previewControl.Appearance.Image")));
            this.previewControl.Appearance.Options.UseFont = true;
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoImage.Appearance.Font")));
            this.buttonNoImage.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNoImage.Appearance.GradientMode")));
            this.buttonNoImage.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNoImage.Appearance.Image")));
            this.buttonNoImage.Appearance.Options.UseFont = true;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.WantDrawFocusRectangle = true;
            this.buttonNoImage.Click += new System.EventHandler(this.buttonNoImage_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // imageDimensionsLabel
            // 
            resources.ApplyResources(this.imageDimensionsLabel, "imageDimensionsLabel");
            this.imageDimensionsLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.DisabledImage")));
            this.imageDimensionsLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageDimensionsLabel.Appearance.Font")));
            this.imageDimensionsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("imageDimensionsLabel.Appearance.ForeColor")));
            this.imageDimensionsLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imageDimensionsLabel.Appearance.GradientMode")));
            this.imageDimensionsLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.HoverImage")));
            this.imageDimensionsLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.Image")));
            this.imageDimensionsLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.PressedImage")));
            this.imageDimensionsLabel.Name = "imageDimensionsLabel";
            // 
            // buttonPreviewOptions
            // 
            resources.ApplyResources(this.buttonPreviewOptions, "buttonPreviewOptions");
            this.buttonPreviewOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPreviewOptions.Appearance.Font")));
            this.buttonPreviewOptions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonPreviewOptions.Appearance.GradientMode")));
            this.buttonPreviewOptions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreviewOptions.Appearance.Image")));
            this.buttonPreviewOptions.Appearance.Options.UseFont = true;
            this.buttonPreviewOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreviewOptions.Image")));
            this.buttonPreviewOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonPreviewOptions.Name = "buttonPreviewOptions";
            this.buttonPreviewOptions.WantDrawFocusRectangle = true;
            this.buttonPreviewOptions.Click += new System.EventHandler(this.openImageInExternalPreviewToolStripMenuItem_Click);
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonNoImage);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.imageDimensionsLabel);
            this.formBottomPanel1.Controls.Add(this.buttonPreviewOptions);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ImageSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageSelectionForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ImageSelectionForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ImageSelectionForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageSelectionForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageSelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private RuntimeGui.MiscControls.ImagePreviewUserControl previewControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageDimensionsLabel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonPreviewOptions;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoImage;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowse;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit fileNameTextEdit;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
