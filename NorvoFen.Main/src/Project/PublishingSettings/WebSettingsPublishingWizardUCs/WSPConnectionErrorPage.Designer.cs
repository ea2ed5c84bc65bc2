namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    partial class WSPConnectionErrorPage : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.storeAnywayButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
            this.buttonDetails = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
            this.errorTextMemoEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // storeAnywayButton
            // 
            this.storeAnywayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.storeAnywayButton.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeAnywayButton.Appearance.Options.UseFont = true;
            this.storeAnywayButton.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.storeAnywayButton.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.storeAnywayButton.Location = new System.Drawing.Point(117, 95);
            this.storeAnywayButton.Name = "storeAnywayButton";
            this.storeAnywayButton.Size = new System.Drawing.Size(145, 26);
            this.storeAnywayButton.TabIndex = 12;
            this.storeAnywayButton.Text = "Dennoch speichern";
            this.storeAnywayButton.WantDrawFocusRectangle = false;
            // 
            // buttonDetails
            // 
            this.buttonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDetails.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDetails.Appearance.Options.UseFont = true;
            this.buttonDetails.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDetails.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDetails.Location = new System.Drawing.Point(0, 95);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new System.Drawing.Size(93, 26);
            this.buttonDetails.TabIndex = 11;
            this.buttonDetails.Text = "Details";
            this.buttonDetails.WantDrawFocusRectangle = false;
            // 
            // errorTextMemoEdit
            // 
            this.errorTextMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.errorTextMemoEdit.CueText = null;
            this.errorTextMemoEdit.Location = new System.Drawing.Point(0, 0);
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = null;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            this.errorTextMemoEdit.Size = new System.Drawing.Size(262, 88);
            this.errorTextMemoEdit.TabIndex = 10;
            this.errorTextMemoEdit.TabStop = false;
            this.errorTextMemoEdit.UseOptimizedRendering = true;
            // 
            // WSPConnectionErrorPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.storeAnywayButton);
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.errorTextMemoEdit);
            this.Name = "WSPConnectionErrorPage";
            this.Size = new System.Drawing.Size(262, 123);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton storeAnywayButton;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton buttonDetails;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;

    }
}
