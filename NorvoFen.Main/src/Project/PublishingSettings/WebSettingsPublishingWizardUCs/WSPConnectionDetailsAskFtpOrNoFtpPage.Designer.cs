namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    partial class WSPConnectionDetailsAskFtpOrNoFtpPage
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
            this.buttonHasAlreadyWebspace = new NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton();
            this.buttonHasNoWebspace = new NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton();
            this.titleLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHasAlreadyWebspace
            // 
            this.buttonHasAlreadyWebspace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonHasAlreadyWebspace.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonHasAlreadyWebspace.Appearance.Options.UseFont = true;
            this.buttonHasAlreadyWebspace.Appearance.Options.UseTextOptions = true;
            this.buttonHasAlreadyWebspace.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonHasAlreadyWebspace.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonHasAlreadyWebspace.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonHasAlreadyWebspace.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonHasAlreadyWebspace.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.buttonHasAlreadyWebspace.ImageOptions.ImageToTextIndent = 8;
            this.buttonHasAlreadyWebspace.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.buttonHasAlreadyWebspace.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonHasAlreadyWebspace.InternalImageOffset = new System.Drawing.Point(0, 20);
            this.buttonHasAlreadyWebspace.Location = new System.Drawing.Point(21, 79);
            this.buttonHasAlreadyWebspace.Name = "buttonHasAlreadyWebspace";
            this.buttonHasAlreadyWebspace.Size = new System.Drawing.Size(150, 140);
            this.buttonHasAlreadyWebspace.TabIndex = 1;
            this.buttonHasAlreadyWebspace.Text = "JA, ICH BESITZE SCHON WEBSPACE";
            this.buttonHasAlreadyWebspace.WantDrawFocusRectangle = true;
            this.buttonHasAlreadyWebspace.Click += new System.EventHandler(this.buttonHasAlreadyWebspace_Click);
            // 
            // buttonHasNoWebspace
            // 
            this.buttonHasNoWebspace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonHasNoWebspace.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonHasNoWebspace.Appearance.Options.UseFont = true;
            this.buttonHasNoWebspace.Appearance.Options.UseTextOptions = true;
            this.buttonHasNoWebspace.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonHasNoWebspace.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonHasNoWebspace.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonHasNoWebspace.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonHasNoWebspace.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.buttonHasNoWebspace.ImageOptions.ImageToTextIndent = 8;
            this.buttonHasNoWebspace.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.buttonHasNoWebspace.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonHasNoWebspace.InternalImageOffset = new System.Drawing.Point(0, 20);
            this.buttonHasNoWebspace.Location = new System.Drawing.Point(191, 79);
            this.buttonHasNoWebspace.Name = "buttonHasNoWebspace";
            this.buttonHasNoWebspace.Size = new System.Drawing.Size(150, 140);
            this.buttonHasNoWebspace.TabIndex = 2;
            this.buttonHasNoWebspace.Text = "NEIN, ICH HABE NOCH KEINEN WEBSPACE";
            this.buttonHasNoWebspace.WantDrawFocusRectangle = true;
            this.buttonHasNoWebspace.Click += new System.EventHandler(this.buttonHasNoWebspace_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.titleLabel.Appearance.Options.UseFont = true;
            this.titleLabel.Appearance.Options.UseForeColor = true;
            this.titleLabel.Appearance.Options.UseTextOptions = true;
            this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.titleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.titleLabel.IsGrayed = false;
            this.titleLabel.Location = new System.Drawing.Point(0, 26);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(362, 33);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Haben Sie schon eigenen Webspace?";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.titleLabel);
            this.panel2.Controls.Add(this.buttonHasNoWebspace);
            this.panel2.Controls.Add(this.buttonHasAlreadyWebspace);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(362, 275);
            this.panel2.TabIndex = 0;
            // 
            // WSPConnectionDetailsAskFtpOrNoFtpPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "WSPConnectionDetailsAskFtpOrNoFtpPage";
            this.Size = new System.Drawing.Size(362, 275);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton buttonHasAlreadyWebspace;
        private NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton buttonHasNoWebspace;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl titleLabel;
        private System.Windows.Forms.Panel panel2;
    }
}
