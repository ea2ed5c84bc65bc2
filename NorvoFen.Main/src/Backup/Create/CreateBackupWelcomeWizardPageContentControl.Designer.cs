namespace NorvoFen.Main.Backup.Create
{
    partial class CreateBackupWelcomeWizardPageContentControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backupCurrentLayoutCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeOutputFolderControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeTemplatesControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.checkEdit1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupDownloadOnlineDataControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeMediaControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.CmdDefaults = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.snapshotsInfoLabel = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
            ((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backupCurrentLayoutCheckBox
            // 
            this.backupCurrentLayoutCheckBox.EditValue = true;
            this.backupCurrentLayoutCheckBox.Location = new System.Drawing.Point(0, 92);
            this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.backupCurrentLayoutCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.backupCurrentLayoutCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.backupCurrentLayoutCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
            this.backupCurrentLayoutCheckBox.Properties.Caption = "Aktuelles Layout sichern";
            this.backupCurrentLayoutCheckBox.Size = new System.Drawing.Size(171, 19);
            this.backupCurrentLayoutCheckBox.TabIndex = 12;
            this.backupCurrentLayoutCheckBox.Visible = false;
            this.backupCurrentLayoutCheckBox.CheckedChanged += new System.EventHandler(this.backupCurrentLayoutCheckBox_CheckedChanged);
            // 
            // BackupIncludeOutputFolderControl
            // 
            this.BackupIncludeOutputFolderControl.Location = new System.Drawing.Point(0, 69);
            this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeOutputFolderControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseForeColor = true;
            this.BackupIncludeOutputFolderControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.BackupIncludeOutputFolderControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
            this.BackupIncludeOutputFolderControl.Properties.Caption = "Den Ausgabeordner sichern";
            this.BackupIncludeOutputFolderControl.Size = new System.Drawing.Size(193, 19);
            this.BackupIncludeOutputFolderControl.TabIndex = 11;
            this.BackupIncludeOutputFolderControl.Visible = false;
            this.BackupIncludeOutputFolderControl.CheckedChanged += new System.EventHandler(this.BackupIncludeOutputFolderControl_CheckedChanged);
            // 
            // BackupIncludeTemplatesControl
            // 
            this.BackupIncludeTemplatesControl.EditValue = true;
            this.BackupIncludeTemplatesControl.Location = new System.Drawing.Point(0, 115);
            this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
            this.BackupIncludeTemplatesControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeTemplatesControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseForeColor = true;
            this.BackupIncludeTemplatesControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.BackupIncludeTemplatesControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
            this.BackupIncludeTemplatesControl.Properties.Caption = "Vorlagen sichern";
            this.BackupIncludeTemplatesControl.Size = new System.Drawing.Size(125, 19);
            this.BackupIncludeTemplatesControl.TabIndex = 13;
            this.BackupIncludeTemplatesControl.Visible = false;
            this.BackupIncludeTemplatesControl.CheckedChanged += new System.EventHandler(this.BackupIncludeTemplatesControl_CheckedChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Enabled = false;
            this.checkEdit1.Location = new System.Drawing.Point(0, 0);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit1.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.checkEdit1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = "Website-Daten sichern";
            this.checkEdit1.Size = new System.Drawing.Size(162, 19);
            this.checkEdit1.TabIndex = 8;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // BackupDownloadOnlineDataControl
            // 
            this.BackupDownloadOnlineDataControl.EditValue = true;
            this.BackupDownloadOnlineDataControl.Location = new System.Drawing.Point(0, 46);
            this.BackupDownloadOnlineDataControl.Name = "BackupDownloadOnlineDataControl";
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupDownloadOnlineDataControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Options.UseFont = true;
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Options.UseForeColor = true;
            this.BackupDownloadOnlineDataControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.BackupDownloadOnlineDataControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupDownloadOnlineDataControl.Properties.AutoWidth = true;
            this.BackupDownloadOnlineDataControl.Properties.Caption = "Online-Daten sichern";
            this.BackupDownloadOnlineDataControl.Size = new System.Drawing.Size(153, 19);
            this.BackupDownloadOnlineDataControl.TabIndex = 10;
            this.BackupDownloadOnlineDataControl.CheckedChanged += new System.EventHandler(this.BackupDownloadOnlineDataControl_CheckedChanged);
            // 
            // BackupIncludeMediaControl
            // 
            this.BackupIncludeMediaControl.EditValue = true;
            this.BackupIncludeMediaControl.Location = new System.Drawing.Point(0, 23);
            this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
            this.BackupIncludeMediaControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeMediaControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeMediaControl.Properties.Appearance.Options.UseForeColor = true;
            this.BackupIncludeMediaControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.BackupIncludeMediaControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupIncludeMediaControl.Properties.AutoWidth = true;
            this.BackupIncludeMediaControl.Properties.Caption = "Bilder und Dateien sichern";
            this.BackupIncludeMediaControl.Size = new System.Drawing.Size(183, 19);
            this.BackupIncludeMediaControl.TabIndex = 9;
            this.BackupIncludeMediaControl.CheckedChanged += new System.EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // CmdDefaults
            // 
            this.CmdDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdDefaults.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdDefaults.Appearance.Options.UseFont = true;
            this.CmdDefaults.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdDefaults.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdDefaults.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdDefaults.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.Location = new System.Drawing.Point(0, 328);
            this.CmdDefaults.Name = "CmdDefaults";
            this.CmdDefaults.Size = new System.Drawing.Size(93, 26);
            this.CmdDefaults.TabIndex = 14;
            this.CmdDefaults.Text = "STANDARD";
            this.CmdDefaults.WantDrawFocusRectangle = true;
            this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
            // 
            // calculateSizesBackgroundWorker
            // 
            this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
            this.calculateSizesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
            this.calculateSizesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
            // 
            // snapshotsInfoLabel
            // 
            this.snapshotsInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.snapshotsInfoLabel.AutoScroll = true;
            this.snapshotsInfoLabel.AutoScrollMinSize = new System.Drawing.Size(245, 45);
            this.snapshotsInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.snapshotsInfoLabel.BaseStylesheet = null;
            this.snapshotsInfoLabel.ControlValue = "<small><strong>Hinweis:</strong> Snapshots werden <em>nicht</em> im Backup gespeichert, um die Dateigröße der Backups so gering wie möglich zu halten.</small>";
            this.snapshotsInfoLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.snapshotsInfoLabel.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.snapshotsInfoLabel.IsSelectionEnabled = false;
            this.snapshotsInfoLabel.Location = new System.Drawing.Point(0, 263);
            this.snapshotsInfoLabel.Name = "snapshotsInfoLabel";
            this.snapshotsInfoLabel.Size = new System.Drawing.Size(245, 50);
            this.snapshotsInfoLabel.TabIndex = 97;
            this.snapshotsInfoLabel.Text = "<small><strong>Hinweis:</strong> Snapshots werden <em>nicht</em> im Backup gespeichert, um die Dateigröße der Backups so gering wie möglich zu halten.</small>";
            // 
            // CreateBackupWelcomeWizardPageContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.snapshotsInfoLabel);
            this.Controls.Add(this.backupCurrentLayoutCheckBox);
            this.Controls.Add(this.BackupIncludeOutputFolderControl);
            this.Controls.Add(this.BackupIncludeTemplatesControl);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.BackupDownloadOnlineDataControl);
            this.Controls.Add(this.BackupIncludeMediaControl);
            this.Controls.Add(this.CmdDefaults);
            this.Name = "CreateBackupWelcomeWizardPageContentControl";
            this.Size = new System.Drawing.Size(245, 354);
            ((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit backupCurrentLayoutCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeOutputFolderControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeTemplatesControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkEdit1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupDownloadOnlineDataControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeMediaControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdDefaults;
        private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;
        private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel snapshotsInfoLabel;
    }
}
