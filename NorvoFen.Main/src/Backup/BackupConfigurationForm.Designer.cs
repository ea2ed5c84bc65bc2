namespace NorvoFen.Main.Backup
{
    partial class BackupConfigurationForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupConfigurationForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.backupConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.generalTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.okPictureBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySkinnedPictureBox();
            this.BackupWantBackupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.CmdDefaults = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
            this.locationTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.BackupDestinationGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.storeCloud1CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud2CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud3CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud4CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud5CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud6CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.storeCloud7CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myHyperLinkEdit2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.storeNormalLocationCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.publishToFtpCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupDestinationFolderPathControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.intervalTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.BackupScheduleGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.BackupFrequencyDaysControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.BackupDeleteOldBackupsControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.elementsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.ElementsToBackupGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.backupCurrentLayoutCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeOutputFolderControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeTemplatesControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupDownloadOnlineDataControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.BackupIncludeMediaControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.hideOKTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).BeginInit();
            this.locationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).BeginInit();
            this.BackupDestinationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).BeginInit();
            this.intervalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).BeginInit();
            this.BackupScheduleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).BeginInit();
            this.elementsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).BeginInit();
            this.ElementsToBackupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backupConfigurationTabPageSelectorControl
            // 
            this.backupConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.backupConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.backupConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(0);
            this.backupConfigurationTabPageSelectorControl.Name = "backupConfigurationTabPageSelectorControl";
            this.backupConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(195, 410);
            this.backupConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(195, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.generalTabPage;
            this.tabControl.Size = new System.Drawing.Size(411, 410);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTabPage,
            this.locationTabPage,
            this.intervalTabPage,
            this.elementsTabPage});
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.generalTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.generalTabPage.Controls.Add(this.groupControl1);
            this.generalTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Size = new System.Drawing.Size(411, 410);
            this.generalTabPage.Text = "Backup";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.okPictureBox);
            this.groupControl1.Controls.Add(this.BackupWantBackupControl);
            this.groupControl1.Controls.Add(this.CmdDefaults);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(411, 410);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Backup";
            // 
            // okPictureBox
            // 
            this.okPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.okPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("okPictureBox.Image")));
            this.okPictureBox.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
            this.okPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okPictureBox.Location = new System.Drawing.Point(311, 344);
            this.okPictureBox.Name = "okPictureBox";
            this.okPictureBox.Size = new System.Drawing.Size(24, 24);
            this.okPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.okPictureBox.TabIndex = 102;
            this.okPictureBox.TabStop = false;
            this.okPictureBox.Visible = false;
            // 
            // BackupWantBackupControl
            // 
            this.BackupWantBackupControl.EditValue = true;
            this.BackupWantBackupControl.Location = new System.Drawing.Point(31, 63);
            this.BackupWantBackupControl.Name = "BackupWantBackupControl";
            this.BackupWantBackupControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupWantBackupControl.Properties.Appearance.Options.UseFont = true;
            this.BackupWantBackupControl.Properties.AutoWidth = true;
            this.BackupWantBackupControl.Properties.Caption = "Regelmäßig an Backups erinnern";
            this.BackupWantBackupControl.Size = new System.Drawing.Size(222, 19);
            this.BackupWantBackupControl.TabIndex = 1;
            this.BackupWantBackupControl.CheckedChanged += new System.EventHandler(this.backupWantBackupControl_CheckedChanged);
            // 
            // CmdDefaults
            // 
            this.CmdDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdDefaults.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdDefaults.Appearance.Options.UseFont = true;
            this.CmdDefaults.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdDefaults.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.Location = new System.Drawing.Point(31, 343);
            this.CmdDefaults.Name = "CmdDefaults";
            this.CmdDefaults.Size = new System.Drawing.Size(275, 28);
            this.CmdDefaults.TabIndex = 2;
            this.CmdDefaults.Text = "Empfohlene Einstellungen verwenden";
            this.CmdDefaults.WantDrawFocusRectangle = false;
            this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
            // 
            // locationTabPage
            // 
            this.locationTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.locationTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.locationTabPage.Controls.Add(this.BackupDestinationGroupBox);
            this.locationTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.locationTabPage.Name = "locationTabPage";
            this.locationTabPage.Size = new System.Drawing.Size(411, 410);
            this.locationTabPage.Text = "Speicherort";
            // 
            // BackupDestinationGroupBox
            // 
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud1CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud2CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud3CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud4CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud5CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud6CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.storeCloud7CheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.myHyperLinkEdit2);
            this.BackupDestinationGroupBox.Controls.Add(this.storeNormalLocationCheckEdit);
            this.BackupDestinationGroupBox.Controls.Add(this.publishToFtpCheckBox);
            this.BackupDestinationGroupBox.Controls.Add(this.BackupDestinationFolderPathControl);
            this.BackupDestinationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackupDestinationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BackupDestinationGroupBox.Name = "BackupDestinationGroupBox";
            this.BackupDestinationGroupBox.Size = new System.Drawing.Size(411, 410);
            this.BackupDestinationGroupBox.TabIndex = 0;
            this.BackupDestinationGroupBox.Text = "Speicherort";
            // 
            // storeCloud1CheckEdit
            // 
            this.storeCloud1CheckEdit.EditValue = true;
            this.storeCloud1CheckEdit.Location = new System.Drawing.Point(31, 137);
            this.storeCloud1CheckEdit.Name = "storeCloud1CheckEdit";
            this.storeCloud1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud1CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud1CheckEdit.Properties.AutoWidth = true;
            this.storeCloud1CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud1CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud1CheckEdit.TabIndex = 2;
            // 
            // storeCloud2CheckEdit
            // 
            this.storeCloud2CheckEdit.EditValue = true;
            this.storeCloud2CheckEdit.Location = new System.Drawing.Point(31, 160);
            this.storeCloud2CheckEdit.Name = "storeCloud2CheckEdit";
            this.storeCloud2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud2CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud2CheckEdit.Properties.AutoWidth = true;
            this.storeCloud2CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud2CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud2CheckEdit.TabIndex = 3;
            // 
            // storeCloud3CheckEdit
            // 
            this.storeCloud3CheckEdit.EditValue = true;
            this.storeCloud3CheckEdit.Location = new System.Drawing.Point(31, 183);
            this.storeCloud3CheckEdit.Name = "storeCloud3CheckEdit";
            this.storeCloud3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud3CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud3CheckEdit.Properties.AutoWidth = true;
            this.storeCloud3CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud3CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud3CheckEdit.TabIndex = 4;
            // 
            // storeCloud4CheckEdit
            // 
            this.storeCloud4CheckEdit.EditValue = true;
            this.storeCloud4CheckEdit.Location = new System.Drawing.Point(31, 206);
            this.storeCloud4CheckEdit.Name = "storeCloud4CheckEdit";
            this.storeCloud4CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud4CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud4CheckEdit.Properties.AutoWidth = true;
            this.storeCloud4CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud4CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud4CheckEdit.TabIndex = 5;
            // 
            // storeCloud5CheckEdit
            // 
            this.storeCloud5CheckEdit.EditValue = true;
            this.storeCloud5CheckEdit.Location = new System.Drawing.Point(31, 229);
            this.storeCloud5CheckEdit.Name = "storeCloud5CheckEdit";
            this.storeCloud5CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud5CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud5CheckEdit.Properties.AutoWidth = true;
            this.storeCloud5CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud5CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud5CheckEdit.TabIndex = 6;
            // 
            // storeCloud6CheckEdit
            // 
            this.storeCloud6CheckEdit.EditValue = true;
            this.storeCloud6CheckEdit.Location = new System.Drawing.Point(31, 252);
            this.storeCloud6CheckEdit.Name = "storeCloud6CheckEdit";
            this.storeCloud6CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud6CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud6CheckEdit.Properties.AutoWidth = true;
            this.storeCloud6CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud6CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud6CheckEdit.TabIndex = 7;
            // 
            // storeCloud7CheckEdit
            // 
            this.storeCloud7CheckEdit.EditValue = true;
            this.storeCloud7CheckEdit.Location = new System.Drawing.Point(31, 275);
            this.storeCloud7CheckEdit.Name = "storeCloud7CheckEdit";
            this.storeCloud7CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeCloud7CheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeCloud7CheckEdit.Properties.AutoWidth = true;
            this.storeCloud7CheckEdit.Properties.Caption = "<Cloud>";
            this.storeCloud7CheckEdit.Size = new System.Drawing.Size(79, 19);
            this.storeCloud7CheckEdit.TabIndex = 8;
            // 
            // myHyperLinkEdit2
            // 
            this.myHyperLinkEdit2.AllowAutoWidth = true;
            this.myHyperLinkEdit2.CausesValidation = false;
            this.myHyperLinkEdit2.EditValue = "Weitere Infos";
            this.myHyperLinkEdit2.HoverColor = System.Drawing.Color.Empty;
            this.myHyperLinkEdit2.Location = new System.Drawing.Point(290, 351);
            this.myHyperLinkEdit2.Name = "myHyperLinkEdit2";
            this.myHyperLinkEdit2.Properties.AllowFocused = false;
            this.myHyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myHyperLinkEdit2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myHyperLinkEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.myHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.myHyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
            this.myHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
            this.myHyperLinkEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.myHyperLinkEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.myHyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myHyperLinkEdit2.Properties.ReadOnly = true;
            this.myHyperLinkEdit2.Size = new System.Drawing.Size(89, 24);
            this.myHyperLinkEdit2.TabIndex = 10;
            this.myHyperLinkEdit2.TabStop = false;
            this.myHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit2_OpenLink);
            // 
            // storeNormalLocationCheckEdit
            // 
            this.storeNormalLocationCheckEdit.EditValue = true;
            this.storeNormalLocationCheckEdit.Location = new System.Drawing.Point(31, 63);
            this.storeNormalLocationCheckEdit.Name = "storeNormalLocationCheckEdit";
            this.storeNormalLocationCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.storeNormalLocationCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.storeNormalLocationCheckEdit.Properties.AutoWidth = true;
            this.storeNormalLocationCheckEdit.Properties.Caption = "Speichern in Ordner:";
            this.storeNormalLocationCheckEdit.Size = new System.Drawing.Size(148, 19);
            this.storeNormalLocationCheckEdit.TabIndex = 0;
            this.storeNormalLocationCheckEdit.CheckedChanged += new System.EventHandler(this.storeNormalLocationCheckEdit_CheckedChanged);
            // 
            // publishToFtpCheckBox
            // 
            this.publishToFtpCheckBox.EditValue = true;
            this.publishToFtpCheckBox.Location = new System.Drawing.Point(31, 312);
            this.publishToFtpCheckBox.Name = "publishToFtpCheckBox";
            this.publishToFtpCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishToFtpCheckBox.Properties.Appearance.Options.UseFont = true;
            this.publishToFtpCheckBox.Properties.AutoWidth = true;
            this.publishToFtpCheckBox.Properties.Caption = "Auf meinen Webserver speichern";
            this.publishToFtpCheckBox.Size = new System.Drawing.Size(224, 19);
            this.publishToFtpCheckBox.TabIndex = 9;
            this.publishToFtpCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
            // 
            // BackupDestinationFolderPathControl
            // 
            this.BackupDestinationFolderPathControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BackupDestinationFolderPathControl.CueText = null;
            this.BackupDestinationFolderPathControl.Location = new System.Drawing.Point(31, 88);
            this.BackupDestinationFolderPathControl.Name = "BackupDestinationFolderPathControl";
            this.BackupDestinationFolderPathControl.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.BackupDestinationFolderPathControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupDestinationFolderPathControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseFont = true;
            this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseForeColor = true;
            this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupDestinationFolderPathControl.Properties.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.BackupDestinationFolderPathControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.BackupDestinationFolderPathControl.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.BackupDestinationFolderPathControl.Properties.NullValuePrompt = null;
            this.BackupDestinationFolderPathControl.Properties.ReadOnly = true;
            this.BackupDestinationFolderPathControl.Size = new System.Drawing.Size(348, 30);
            this.BackupDestinationFolderPathControl.TabIndex = 1;
            this.BackupDestinationFolderPathControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupDestinationFolderPathControl_ButtonClick);
            this.BackupDestinationFolderPathControl.EditValueChanged += new System.EventHandler(this.backupDestinationFolderPathControl_TextChanged);
            // 
            // intervalTabPage
            // 
            this.intervalTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.intervalTabPage.Controls.Add(this.BackupScheduleGroupBox);
            this.intervalTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.intervalTabPage.Name = "intervalTabPage";
            this.intervalTabPage.Size = new System.Drawing.Size(411, 410);
            this.intervalTabPage.Text = "Intervall";
            // 
            // BackupScheduleGroupBox
            // 
            this.BackupScheduleGroupBox.Controls.Add(this.BackupFrequencyDaysControl);
            this.BackupScheduleGroupBox.Controls.Add(this.BackupDeleteOldBackupsControl);
            this.BackupScheduleGroupBox.Controls.Add(this.label6);
            this.BackupScheduleGroupBox.Controls.Add(this.label5);
            this.BackupScheduleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackupScheduleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BackupScheduleGroupBox.Name = "BackupScheduleGroupBox";
            this.BackupScheduleGroupBox.Size = new System.Drawing.Size(411, 410);
            this.BackupScheduleGroupBox.TabIndex = 4;
            this.BackupScheduleGroupBox.Text = "Intervall";
            // 
            // BackupFrequencyDaysControl
            // 
            this.BackupFrequencyDaysControl.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.BackupFrequencyDaysControl.Location = new System.Drawing.Point(107, 63);
            this.BackupFrequencyDaysControl.Name = "BackupFrequencyDaysControl";
            this.BackupFrequencyDaysControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupFrequencyDaysControl.Properties.Appearance.Options.UseFont = true;
            this.BackupFrequencyDaysControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.BackupFrequencyDaysControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.BackupFrequencyDaysControl.Properties.AutoHeight = false;
            this.BackupFrequencyDaysControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BackupFrequencyDaysControl.Properties.IsFloatValue = false;
            this.BackupFrequencyDaysControl.Properties.Mask.EditMask = "N00";
            this.BackupFrequencyDaysControl.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.BackupFrequencyDaysControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BackupFrequencyDaysControl.Size = new System.Drawing.Size(54, 30);
            this.BackupFrequencyDaysControl.TabIndex = 1;
            this.BackupFrequencyDaysControl.ValueChanged += new System.EventHandler(this.backupFrequencyDaysControl_TextChanged);
            // 
            // BackupDeleteOldBackupsControl
            // 
            this.BackupDeleteOldBackupsControl.Location = new System.Drawing.Point(31, 111);
            this.BackupDeleteOldBackupsControl.Name = "BackupDeleteOldBackupsControl";
            this.BackupDeleteOldBackupsControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupDeleteOldBackupsControl.Properties.Appearance.Options.UseFont = true;
            this.BackupDeleteOldBackupsControl.Properties.AutoWidth = true;
            this.BackupDeleteOldBackupsControl.Properties.Caption = "Vorherige Backups löschen";
            this.BackupDeleteOldBackupsControl.Size = new System.Drawing.Size(187, 19);
            this.BackupDeleteOldBackupsControl.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Appearance.Options.UseForeColor = true;
            this.label6.IsGrayed = false;
            this.label6.Location = new System.Drawing.Point(170, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 19);
            this.label6.TabIndex = 2;
            this.label6.Text = "Tage erstellen";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label5.Appearance.Options.UseFont = true;
            this.label5.Appearance.Options.UseForeColor = true;
            this.label5.IsGrayed = false;
            this.label5.Location = new System.Drawing.Point(31, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Backup alle";
            // 
            // elementsTabPage
            // 
            this.elementsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.elementsTabPage.Controls.Add(this.ElementsToBackupGroupBox);
            this.elementsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.elementsTabPage.Name = "elementsTabPage";
            this.elementsTabPage.Size = new System.Drawing.Size(411, 410);
            this.elementsTabPage.Text = "Elemente";
            // 
            // ElementsToBackupGroupBox
            // 
            this.ElementsToBackupGroupBox.Controls.Add(this.backupCurrentLayoutCheckBox);
            this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeOutputFolderControl);
            this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeTemplatesControl);
            this.ElementsToBackupGroupBox.Controls.Add(this.BackupDownloadOnlineDataControl);
            this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeMediaControl);
            this.ElementsToBackupGroupBox.Controls.Add(this.label2);
            this.ElementsToBackupGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ElementsToBackupGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ElementsToBackupGroupBox.Name = "ElementsToBackupGroupBox";
            this.ElementsToBackupGroupBox.Size = new System.Drawing.Size(411, 410);
            this.ElementsToBackupGroupBox.TabIndex = 2;
            this.ElementsToBackupGroupBox.Text = "Elemente";
            // 
            // backupCurrentLayoutCheckBox
            // 
            this.backupCurrentLayoutCheckBox.EditValue = true;
            this.backupCurrentLayoutCheckBox.Location = new System.Drawing.Point(31, 166);
            this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
            this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
            this.backupCurrentLayoutCheckBox.Properties.Caption = "Das aktuelle Layout sichern";
            this.backupCurrentLayoutCheckBox.Size = new System.Drawing.Size(190, 19);
            this.backupCurrentLayoutCheckBox.TabIndex = 4;
            this.backupCurrentLayoutCheckBox.CheckedChanged += new System.EventHandler(this.backupCurrentLayoutCheckBox_CheckedChanged);
            // 
            // BackupIncludeOutputFolderControl
            // 
            this.BackupIncludeOutputFolderControl.Location = new System.Drawing.Point(31, 189);
            this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
            this.BackupIncludeOutputFolderControl.Properties.Caption = "Den Ausgabeordner sichern";
            this.BackupIncludeOutputFolderControl.Size = new System.Drawing.Size(193, 19);
            this.BackupIncludeOutputFolderControl.TabIndex = 5;
            this.BackupIncludeOutputFolderControl.Visible = false;
            this.BackupIncludeOutputFolderControl.CheckedChanged += new System.EventHandler(this.BackupIncludeOutputFolderControl_CheckedChanged);
            // 
            // BackupIncludeTemplatesControl
            // 
            this.BackupIncludeTemplatesControl.EditValue = true;
            this.BackupIncludeTemplatesControl.Location = new System.Drawing.Point(31, 143);
            this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
            this.BackupIncludeTemplatesControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
            this.BackupIncludeTemplatesControl.Properties.Caption = "Vorlagenprojekte sichern";
            this.BackupIncludeTemplatesControl.Size = new System.Drawing.Size(175, 19);
            this.BackupIncludeTemplatesControl.TabIndex = 3;
            this.BackupIncludeTemplatesControl.CheckedChanged += new System.EventHandler(this.BackupIncludeTemplatesControl_CheckedChanged);
            // 
            // BackupDownloadOnlineDataControl
            // 
            this.BackupDownloadOnlineDataControl.EditValue = true;
            this.BackupDownloadOnlineDataControl.Location = new System.Drawing.Point(31, 120);
            this.BackupDownloadOnlineDataControl.Name = "BackupDownloadOnlineDataControl";
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupDownloadOnlineDataControl.Properties.Appearance.Options.UseFont = true;
            this.BackupDownloadOnlineDataControl.Properties.AutoWidth = true;
            this.BackupDownloadOnlineDataControl.Properties.Caption = "Online-Daten sichern";
            this.BackupDownloadOnlineDataControl.Size = new System.Drawing.Size(153, 19);
            this.BackupDownloadOnlineDataControl.TabIndex = 2;
            this.BackupDownloadOnlineDataControl.CheckedChanged += new System.EventHandler(this.BackupDownloadOnlineDataControl_CheckedChanged);
            // 
            // BackupIncludeMediaControl
            // 
            this.BackupIncludeMediaControl.EditValue = true;
            this.BackupIncludeMediaControl.Location = new System.Drawing.Point(31, 97);
            this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
            this.BackupIncludeMediaControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
            this.BackupIncludeMediaControl.Properties.AutoWidth = true;
            this.BackupIncludeMediaControl.Properties.Caption = "Bilder und Dateien sichern";
            this.BackupIncludeMediaControl.Size = new System.Drawing.Size(183, 19);
            this.BackupIncludeMediaControl.TabIndex = 1;
            this.BackupIncludeMediaControl.CheckedChanged += new System.EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Appearance.Options.UseTextOptions = true;
            this.label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label2.IsGrayed = false;
            this.label2.Location = new System.Drawing.Point(31, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(322, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Die Website wird immer gesichert. Zusätzlich sichern:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(499, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(401, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 410);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(606, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // calculateSizesBackgroundWorker
            // 
            this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
            this.calculateSizesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
            this.calculateSizesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
            // 
            // hideOKTimer
            // 
            this.hideOKTimer.Interval = 3000;
            this.hideOKTimer.Tick += new System.EventHandler(this.hideOKTimer_Tick);
            // 
            // BackupConfigurationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(606, 454);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.backupConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "BackupConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup konfigurieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.createBackupForm_FormClosing);
            this.Load += new System.EventHandler(this.createBackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).EndInit();
            this.locationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).EndInit();
            this.BackupDestinationGroupBox.ResumeLayout(false);
            this.BackupDestinationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).EndInit();
            this.intervalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).EndInit();
            this.BackupScheduleGroupBox.ResumeLayout(false);
            this.BackupScheduleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).EndInit();
            this.elementsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).EndInit();
            this.ElementsToBackupGroupBox.ResumeLayout(false);
            this.ElementsToBackupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs ElementsToBackupGroupBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit backupCurrentLayoutCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeOutputFolderControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeTemplatesControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeMediaControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton CmdDefaults;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupWantBackupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs BackupDestinationGroupBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs BackupScheduleGroupBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit BackupDestinationFolderPathControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit publishToFtpCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label6;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupDeleteOldBackupsControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl backupConfigurationTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage generalTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage elementsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage locationTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage intervalTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit BackupDownloadOnlineDataControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySkinnedPictureBox okPictureBox;
        private System.Windows.Forms.Timer hideOKTimer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myHyperLinkEdit2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud7CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud2CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeNormalLocationCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud1CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud3CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit BackupFrequencyDaysControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud6CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud5CheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit storeCloud4CheckEdit;
    }
}
