using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    public partial class WSPConnectionDetailsExternalPage : DevExpressXtraUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private MySimpleButton buttonTestConnection;
        private MyXtraTabControl tabSettings;
        private MyXtraTabPage tabPageWholeProject;
        private MySimpleButton btnFindWorkingDirSendFolder;
        private MyTextEdit textBoxSendFolderWorkingDir;
        private MyLabelControl labelControl1;
        private MyTextEdit textBoxSendFolderArguments;
        private MySimpleButton buttonFindFileSendFolder;
        private MyLabelControl labelControl12;
        private MyTextEdit textBoxSendFolderAppFilename;
        private MyLabelControl label2;
        private MyXtraTabPage tabPageSendFileCommand;
        private MyXtraTabPage tabPageRemoveFileCommand;
        private MyXtraTabPage tabPageRemoveFolderCommand;
        private MySimpleButton btnFindWorkingDirSendFile;
        private MyTextEdit textBoxSendFileWorkingDir;
        private MyTextEdit textBoxSendFileArguments;
        private MySimpleButton buttonFindFileSendFile;
        private MyLabelControl labelControl6;
        private MyTextEdit textBoxSendFileAppFilename;
        private MySimpleButton btnFindWorkingDirRemoveFile;
        private MyTextEdit textBoxRemoveFileWorkingDir;
        private MyTextEdit textBoxRemoveFileArguments;
        private MySimpleButton buttonFindFileRemoveFile;
        private MyLabelControl labelControl13;
        private MyTextEdit textBoxRemoveFileAppFilename;
        private MySimpleButton btnFindWorkingDirRemoveFolder;
        private MyTextEdit textBoxRemoveFolderWorkingDir;
        private MyTextEdit textBoxRemoveFolderArguments;
        private MySimpleButton buttonFindFileRemoveFolder;
        private MyLabelControl labelControl18;
        private MyTextEdit textBoxRemoveFolderAppFilename;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private MyXtraTabPage tabPageImpersonation;
        private MyCheckEdit checkEditUseOtherUserAccount;
        private MyTextEdit textBoxDomain;
        private MyLabelControl labelControl2;
        private MyTextEdit textBoxPassword;
        private MyLabelControl label6;
        private MyTextEdit textBoxUserName;
        private MyLabelControl label5;
        private MyComboBoxEdit comboBoxEditCallingMethod;
        private MyLabelControl labelControl4;
        private System.Windows.Forms.Panel panel2;
        private MyLabelControl labelControl5;
        private MyLabelControl labelControl8;
        private MyLabelControl labelControl9;
        private MyLabelControl labelControl15;
        private MyLabelControl labelControl16;
        private MyLabelControl labelControl17;
        private MyHyperLinkEdit testUrlHyperLinkControl;
        private MyTextEdit wwwAddressTextBox;
        private MyLabelControl myLabelControl1;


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
            this.components = (new System.ComponentModel.Container());
            this.buttonTestConnection = new MySimpleButton();
            this.tabSettings = new MyXtraTabControl();
            this.tabPageWholeProject = new MyXtraTabPage();
            this.btnFindWorkingDirSendFolder = new MySimpleButton();
            this.textBoxSendFolderWorkingDir = new MyTextEdit();
            this.labelControl1 = new MyLabelControl();
            this.textBoxSendFolderArguments = new MyTextEdit();
            this.buttonFindFileSendFolder = new MySimpleButton();
            this.labelControl12 = new MyLabelControl();
            this.textBoxSendFolderAppFilename = new MyTextEdit();
            this.label2 = new MyLabelControl();
            this.tabPageSendFileCommand = new MyXtraTabPage();
            this.labelControl17 = new MyLabelControl();
            this.labelControl5 = new MyLabelControl();
            this.btnFindWorkingDirSendFile = new MySimpleButton();
            this.textBoxSendFileWorkingDir = new MyTextEdit();
            this.textBoxSendFileArguments = new MyTextEdit();
            this.buttonFindFileSendFile = new MySimpleButton();
            this.labelControl6 = new MyLabelControl();
            this.textBoxSendFileAppFilename = new MyTextEdit();
            this.tabPageRemoveFileCommand = new MyXtraTabPage();
            this.labelControl8 = new MyLabelControl();
            this.labelControl9 = new MyLabelControl();
            this.btnFindWorkingDirRemoveFile = new MySimpleButton();
            this.textBoxRemoveFileWorkingDir = new MyTextEdit();
            this.textBoxRemoveFileArguments = new MyTextEdit();
            this.buttonFindFileRemoveFile = new MySimpleButton();
            this.labelControl13 = new MyLabelControl();
            this.textBoxRemoveFileAppFilename = new MyTextEdit();
            this.tabPageRemoveFolderCommand = new MyXtraTabPage();
            this.labelControl15 = new MyLabelControl();
            this.labelControl16 = new MyLabelControl();
            this.btnFindWorkingDirRemoveFolder = new MySimpleButton();
            this.textBoxRemoveFolderWorkingDir = new MyTextEdit();
            this.textBoxRemoveFolderArguments = new MyTextEdit();
            this.buttonFindFileRemoveFolder = new MySimpleButton();
            this.labelControl18 = new MyLabelControl();
            this.textBoxRemoveFolderAppFilename = new MyTextEdit();
            this.tabPageImpersonation = new MyXtraTabPage();
            this.checkEditUseOtherUserAccount = new MyCheckEdit();
            this.textBoxDomain = new MyTextEdit();
            this.labelControl2 = new MyLabelControl();
            this.textBoxPassword = new MyTextEdit();
            this.label6 = new MyLabelControl();
            this.textBoxUserName = new MyTextEdit();
            this.label5 = new MyLabelControl();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.testUrlHyperLinkControl = new MyHyperLinkEdit();
            this.wwwAddressTextBox = new MyTextEdit();
            this.myLabelControl1 = new MyLabelControl();
            this.labelControl4 = new MyLabelControl();
            this.comboBoxEditCallingMethod = new MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabPageWholeProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderWorkingDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderArguments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderAppFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderAppFilename)).BeginInit();
            this.tabPageSendFileCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileWorkingDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileArguments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileAppFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileAppFilename)).BeginInit();
            this.tabPageRemoveFileCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileWorkingDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileArguments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileAppFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileAppFilename)).BeginInit();
            this.tabPageRemoveFolderCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderWorkingDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderArguments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderAppFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderAppFilename)).BeginInit();
            this.tabPageImpersonation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseOtherUserAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCallingMethod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonTestConnection
            // 
            this.buttonTestConnection.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonTestConnection.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonTestConnection.Appearance.Options.UseFont = true;
            this.buttonTestConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonTestConnection.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonTestConnection.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonTestConnection.Location = new System.Drawing.Point(0, 265);
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.Size = new System.Drawing.Size(93, 28);
            this.buttonTestConnection.TabIndex = 6;
            this.buttonTestConnection.Text = "Test";
            this.buttonTestConnection.WantDrawFocusRectangle = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.Location = new System.Drawing.Point(0, 77);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabPageWholeProject;
            this.tabSettings.Size = new System.Drawing.Size(359, 185);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageWholeProject,
            this.tabPageSendFileCommand,
            this.tabPageRemoveFileCommand,
            this.tabPageRemoveFolderCommand,
            this.tabPageImpersonation});
            // 
            // tabPageWholeProject
            // 
            this.tabPageWholeProject.Controls.Add(this.btnFindWorkingDirSendFolder);
            this.tabPageWholeProject.Controls.Add(this.textBoxSendFolderWorkingDir);
            this.tabPageWholeProject.Controls.Add(this.labelControl1);
            this.tabPageWholeProject.Controls.Add(this.textBoxSendFolderArguments);
            this.tabPageWholeProject.Controls.Add(this.buttonFindFileSendFolder);
            this.tabPageWholeProject.Controls.Add(this.labelControl12);
            this.tabPageWholeProject.Controls.Add(this.textBoxSendFolderAppFilename);
            this.tabPageWholeProject.Controls.Add(this.label2);
            this.tabPageWholeProject.Name = "tabPageWholeProject";
            this.tabPageWholeProject.Padding = new System.Windows.Forms.Padding(9);
            this.tabPageWholeProject.Size = new System.Drawing.Size(353, 151);
            this.tabPageWholeProject.Text = "Gesamte Website";
            // 
            // btnFindWorkingDirSendFolder
            // 
            this.btnFindWorkingDirSendFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnFindWorkingDirSendFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindWorkingDirSendFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFindWorkingDirSendFolder.Appearance.Options.UseFont = true;
            this.btnFindWorkingDirSendFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirSendFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirSendFolder.Location = new System.Drawing.Point(316, 46);
            this.btnFindWorkingDirSendFolder.Name = "btnFindWorkingDirSendFolder";
            this.btnFindWorkingDirSendFolder.Size = new System.Drawing.Size(28, 28);
            this.btnFindWorkingDirSendFolder.TabIndex = 5;
            this.btnFindWorkingDirSendFolder.Text = "...";
            this.btnFindWorkingDirSendFolder.WantDrawFocusRectangle = true;
            this.btnFindWorkingDirSendFolder.Click += new System.EventHandler(this.btnFindWorkingDir_Click);
            // 
            // textBoxSendFolderWorkingDir
            // 
            this.textBoxSendFolderWorkingDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFolderWorkingDir.CueText = null;
            this.textBoxSendFolderWorkingDir.Location = new System.Drawing.Point(104, 46);
            this.textBoxSendFolderWorkingDir.Name = "textBoxSendFolderWorkingDir";
            this.textBoxSendFolderWorkingDir.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFolderWorkingDir.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFolderWorkingDir.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFolderWorkingDir.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFolderWorkingDir.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFolderWorkingDir.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFolderWorkingDir.Properties.AutoHeight = false;
            this.textBoxSendFolderWorkingDir.Properties.NullValuePrompt = null;
            this.textBoxSendFolderWorkingDir.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFolderWorkingDir.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(9, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(87, 19);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Arbeitsordner:";
            // 
            // textBoxSendFolderArguments
            // 
            this.textBoxSendFolderArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFolderArguments.CueText = null;
            this.textBoxSendFolderArguments.Location = new System.Drawing.Point(104, 83);
            this.textBoxSendFolderArguments.Name = "textBoxSendFolderArguments";
            this.textBoxSendFolderArguments.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFolderArguments.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFolderArguments.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFolderArguments.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFolderArguments.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFolderArguments.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFolderArguments.Properties.AutoHeight = false;
            this.textBoxSendFolderArguments.Properties.NullValuePrompt = null;
            this.textBoxSendFolderArguments.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFolderArguments.TabIndex = 7;
            // 
            // buttonFindFileSendFolder
            // 
            this.buttonFindFileSendFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFindFileSendFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFindFileSendFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFindFileSendFolder.Appearance.Options.UseFont = true;
            this.buttonFindFileSendFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileSendFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileSendFolder.Location = new System.Drawing.Point(316, 9);
            this.buttonFindFileSendFolder.Name = "buttonFindFileSendFolder";
            this.buttonFindFileSendFolder.Size = new System.Drawing.Size(28, 28);
            this.buttonFindFileSendFolder.TabIndex = 2;
            this.buttonFindFileSendFolder.Text = "...";
            this.buttonFindFileSendFolder.WantDrawFocusRectangle = true;
            this.buttonFindFileSendFolder.Click += new System.EventHandler(this.buttonFindFile_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl12.IsGrayed = false;
            this.labelControl12.Location = new System.Drawing.Point(9, 88);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(72, 19);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "Argumente:";
            // 
            // textBoxSendFolderAppFilename
            // 
            this.textBoxSendFolderAppFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFolderAppFilename.CueText = null;
            this.textBoxSendFolderAppFilename.Location = new System.Drawing.Point(104, 9);
            this.textBoxSendFolderAppFilename.Name = "textBoxSendFolderAppFilename";
            this.textBoxSendFolderAppFilename.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFolderAppFilename.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFolderAppFilename.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFolderAppFilename.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFolderAppFilename.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFolderAppFilename.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFolderAppFilename.Properties.AutoHeight = false;
            this.textBoxSendFolderAppFilename.Properties.NullValuePrompt = null;
            this.textBoxSendFolderAppFilename.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFolderAppFilename.TabIndex = 1;
            this.textBoxSendFolderAppFilename.TextChanged += new System.EventHandler(this.textBoxSendFolderAppFilename_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.IsGrayed = false;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Dateiname:";
            // 
            // tabPageSendFileCommand
            // 
            this.tabPageSendFileCommand.Controls.Add(this.labelControl17);
            this.tabPageSendFileCommand.Controls.Add(this.labelControl5);
            this.tabPageSendFileCommand.Controls.Add(this.btnFindWorkingDirSendFile);
            this.tabPageSendFileCommand.Controls.Add(this.textBoxSendFileWorkingDir);
            this.tabPageSendFileCommand.Controls.Add(this.textBoxSendFileArguments);
            this.tabPageSendFileCommand.Controls.Add(this.buttonFindFileSendFile);
            this.tabPageSendFileCommand.Controls.Add(this.labelControl6);
            this.tabPageSendFileCommand.Controls.Add(this.textBoxSendFileAppFilename);
            this.tabPageSendFileCommand.Name = "tabPageSendFileCommand";
            this.tabPageSendFileCommand.Padding = new System.Windows.Forms.Padding(9);
            this.tabPageSendFileCommand.Size = new System.Drawing.Size(353, 151);
            this.tabPageSendFileCommand.Text = "Datei senden";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl17.IsGrayed = false;
            this.labelControl17.Location = new System.Drawing.Point(9, 14);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(69, 19);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "Dateiname:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl5.IsGrayed = false;
            this.labelControl5.Location = new System.Drawing.Point(9, 51);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(87, 19);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Arbeitsordner:";
            // 
            // btnFindWorkingDirSendFile
            // 
            this.btnFindWorkingDirSendFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnFindWorkingDirSendFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindWorkingDirSendFile.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFindWorkingDirSendFile.Appearance.Options.UseFont = true;
            this.btnFindWorkingDirSendFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirSendFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirSendFile.Location = new System.Drawing.Point(316, 46);
            this.btnFindWorkingDirSendFile.Name = "btnFindWorkingDirSendFile";
            this.btnFindWorkingDirSendFile.Size = new System.Drawing.Size(28, 28);
            this.btnFindWorkingDirSendFile.TabIndex = 5;
            this.btnFindWorkingDirSendFile.Text = "...";
            this.btnFindWorkingDirSendFile.WantDrawFocusRectangle = true;
            this.btnFindWorkingDirSendFile.Click += new System.EventHandler(this.btnFindWorkingDirSendFile_Click);
            // 
            // textBoxSendFileWorkingDir
            // 
            this.textBoxSendFileWorkingDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFileWorkingDir.CueText = null;
            this.textBoxSendFileWorkingDir.Location = new System.Drawing.Point(104, 46);
            this.textBoxSendFileWorkingDir.Name = "textBoxSendFileWorkingDir";
            this.textBoxSendFileWorkingDir.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFileWorkingDir.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFileWorkingDir.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFileWorkingDir.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFileWorkingDir.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFileWorkingDir.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFileWorkingDir.Properties.AutoHeight = false;
            this.textBoxSendFileWorkingDir.Properties.NullValuePrompt = null;
            this.textBoxSendFileWorkingDir.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFileWorkingDir.TabIndex = 4;
            // 
            // textBoxSendFileArguments
            // 
            this.textBoxSendFileArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFileArguments.CueText = null;
            this.textBoxSendFileArguments.Location = new System.Drawing.Point(104, 83);
            this.textBoxSendFileArguments.Name = "textBoxSendFileArguments";
            this.textBoxSendFileArguments.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFileArguments.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFileArguments.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFileArguments.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFileArguments.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFileArguments.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFileArguments.Properties.AutoHeight = false;
            this.textBoxSendFileArguments.Properties.NullValuePrompt = null;
            this.textBoxSendFileArguments.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFileArguments.TabIndex = 8;
            // 
            // buttonFindFileSendFile
            // 
            this.buttonFindFileSendFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFindFileSendFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFindFileSendFile.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFindFileSendFile.Appearance.Options.UseFont = true;
            this.buttonFindFileSendFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileSendFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileSendFile.Location = new System.Drawing.Point(316, 9);
            this.buttonFindFileSendFile.Name = "buttonFindFileSendFile";
            this.buttonFindFileSendFile.Size = new System.Drawing.Size(28, 28);
            this.buttonFindFileSendFile.TabIndex = 2;
            this.buttonFindFileSendFile.Text = "...";
            this.buttonFindFileSendFile.WantDrawFocusRectangle = true;
            this.buttonFindFileSendFile.Click += new System.EventHandler(this.buttonFindFileSendFile_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl6.IsGrayed = false;
            this.labelControl6.Location = new System.Drawing.Point(9, 88);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 19);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "Argumente:";
            // 
            // textBoxSendFileAppFilename
            // 
            this.textBoxSendFileAppFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSendFileAppFilename.CueText = null;
            this.textBoxSendFileAppFilename.Location = new System.Drawing.Point(104, 9);
            this.textBoxSendFileAppFilename.Name = "textBoxSendFileAppFilename";
            this.textBoxSendFileAppFilename.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSendFileAppFilename.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxSendFileAppFilename.Properties.Appearance.Options.UseFont = true;
            this.textBoxSendFileAppFilename.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxSendFileAppFilename.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxSendFileAppFilename.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxSendFileAppFilename.Properties.AutoHeight = false;
            this.textBoxSendFileAppFilename.Properties.NullValuePrompt = null;
            this.textBoxSendFileAppFilename.Size = new System.Drawing.Size(209, 30);
            this.textBoxSendFileAppFilename.TabIndex = 1;
            this.textBoxSendFileAppFilename.TextChanged += new System.EventHandler(this.textBoxSendFileAppFilename_TextChanged);
            // 
            // tabPageRemoveFileCommand
            // 
            this.tabPageRemoveFileCommand.Controls.Add(this.labelControl8);
            this.tabPageRemoveFileCommand.Controls.Add(this.labelControl9);
            this.tabPageRemoveFileCommand.Controls.Add(this.btnFindWorkingDirRemoveFile);
            this.tabPageRemoveFileCommand.Controls.Add(this.textBoxRemoveFileWorkingDir);
            this.tabPageRemoveFileCommand.Controls.Add(this.textBoxRemoveFileArguments);
            this.tabPageRemoveFileCommand.Controls.Add(this.buttonFindFileRemoveFile);
            this.tabPageRemoveFileCommand.Controls.Add(this.labelControl13);
            this.tabPageRemoveFileCommand.Controls.Add(this.textBoxRemoveFileAppFilename);
            this.tabPageRemoveFileCommand.Name = "tabPageRemoveFileCommand";
            this.tabPageRemoveFileCommand.Padding = new System.Windows.Forms.Padding(9);
            this.tabPageRemoveFileCommand.Size = new System.Drawing.Size(353, 151);
            this.tabPageRemoveFileCommand.Text = "Datei löschen";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl8.IsGrayed = false;
            this.labelControl8.Location = new System.Drawing.Point(9, 13);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(69, 19);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Dateiname:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new System.Drawing.Point(9, 50);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(87, 19);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "Arbeitsordner:";
            // 
            // btnFindWorkingDirRemoveFile
            // 
            this.btnFindWorkingDirRemoveFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnFindWorkingDirRemoveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindWorkingDirRemoveFile.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFindWorkingDirRemoveFile.Appearance.Options.UseFont = true;
            this.btnFindWorkingDirRemoveFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirRemoveFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirRemoveFile.Location = new System.Drawing.Point(316, 46);
            this.btnFindWorkingDirRemoveFile.Name = "btnFindWorkingDirRemoveFile";
            this.btnFindWorkingDirRemoveFile.Size = new System.Drawing.Size(28, 28);
            this.btnFindWorkingDirRemoveFile.TabIndex = 5;
            this.btnFindWorkingDirRemoveFile.Text = "...";
            this.btnFindWorkingDirRemoveFile.WantDrawFocusRectangle = true;
            this.btnFindWorkingDirRemoveFile.Click += new System.EventHandler(this.btnFindWorkingDirRemoveFile_Click);
            // 
            // textBoxRemoveFileWorkingDir
            // 
            this.textBoxRemoveFileWorkingDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFileWorkingDir.CueText = null;
            this.textBoxRemoveFileWorkingDir.Location = new System.Drawing.Point(104, 46);
            this.textBoxRemoveFileWorkingDir.Name = "textBoxRemoveFileWorkingDir";
            this.textBoxRemoveFileWorkingDir.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFileWorkingDir.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFileWorkingDir.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFileWorkingDir.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFileWorkingDir.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFileWorkingDir.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFileWorkingDir.Properties.AutoHeight = false;
            this.textBoxRemoveFileWorkingDir.Properties.NullValuePrompt = null;
            this.textBoxRemoveFileWorkingDir.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFileWorkingDir.TabIndex = 4;
            // 
            // textBoxRemoveFileArguments
            // 
            this.textBoxRemoveFileArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFileArguments.CueText = null;
            this.textBoxRemoveFileArguments.Location = new System.Drawing.Point(104, 83);
            this.textBoxRemoveFileArguments.Name = "textBoxRemoveFileArguments";
            this.textBoxRemoveFileArguments.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFileArguments.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFileArguments.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFileArguments.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFileArguments.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFileArguments.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFileArguments.Properties.AutoHeight = false;
            this.textBoxRemoveFileArguments.Properties.NullValuePrompt = null;
            this.textBoxRemoveFileArguments.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFileArguments.TabIndex = 7;
            // 
            // buttonFindFileRemoveFile
            // 
            this.buttonFindFileRemoveFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFindFileRemoveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFindFileRemoveFile.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFindFileRemoveFile.Appearance.Options.UseFont = true;
            this.buttonFindFileRemoveFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileRemoveFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileRemoveFile.Location = new System.Drawing.Point(316, 9);
            this.buttonFindFileRemoveFile.Name = "buttonFindFileRemoveFile";
            this.buttonFindFileRemoveFile.Size = new System.Drawing.Size(28, 28);
            this.buttonFindFileRemoveFile.TabIndex = 2;
            this.buttonFindFileRemoveFile.Text = "...";
            this.buttonFindFileRemoveFile.WantDrawFocusRectangle = true;
            this.buttonFindFileRemoveFile.Click += new System.EventHandler(this.buttonFindFileRemoveFile_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl13.IsGrayed = false;
            this.labelControl13.Location = new System.Drawing.Point(9, 87);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(72, 19);
            this.labelControl13.TabIndex = 6;
            this.labelControl13.Text = "Argumente:";
            // 
            // textBoxRemoveFileAppFilename
            // 
            this.textBoxRemoveFileAppFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFileAppFilename.CueText = null;
            this.textBoxRemoveFileAppFilename.Location = new System.Drawing.Point(104, 9);
            this.textBoxRemoveFileAppFilename.Name = "textBoxRemoveFileAppFilename";
            this.textBoxRemoveFileAppFilename.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFileAppFilename.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFileAppFilename.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFileAppFilename.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFileAppFilename.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFileAppFilename.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFileAppFilename.Properties.AutoHeight = false;
            this.textBoxRemoveFileAppFilename.Properties.NullValuePrompt = null;
            this.textBoxRemoveFileAppFilename.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFileAppFilename.TabIndex = 1;
            this.textBoxRemoveFileAppFilename.TextChanged += new System.EventHandler(this.textBoxRemoveFileAppFilename_TextChanged);
            // 
            // tabPageRemoveFolderCommand
            // 
            this.tabPageRemoveFolderCommand.Controls.Add(this.labelControl15);
            this.tabPageRemoveFolderCommand.Controls.Add(this.labelControl16);
            this.tabPageRemoveFolderCommand.Controls.Add(this.btnFindWorkingDirRemoveFolder);
            this.tabPageRemoveFolderCommand.Controls.Add(this.textBoxRemoveFolderWorkingDir);
            this.tabPageRemoveFolderCommand.Controls.Add(this.textBoxRemoveFolderArguments);
            this.tabPageRemoveFolderCommand.Controls.Add(this.buttonFindFileRemoveFolder);
            this.tabPageRemoveFolderCommand.Controls.Add(this.labelControl18);
            this.tabPageRemoveFolderCommand.Controls.Add(this.textBoxRemoveFolderAppFilename);
            this.tabPageRemoveFolderCommand.Name = "tabPageRemoveFolderCommand";
            this.tabPageRemoveFolderCommand.Padding = new System.Windows.Forms.Padding(9);
            this.tabPageRemoveFolderCommand.Size = new System.Drawing.Size(353, 151);
            this.tabPageRemoveFolderCommand.Text = "Ordner löschen";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl15.IsGrayed = false;
            this.labelControl15.Location = new System.Drawing.Point(9, 12);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(69, 19);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "&Dateiname:";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl16.IsGrayed = false;
            this.labelControl16.Location = new System.Drawing.Point(9, 49);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(87, 19);
            this.labelControl16.TabIndex = 3;
            this.labelControl16.Text = "Arbeitsordner:";
            // 
            // btnFindWorkingDirRemoveFolder
            // 
            this.btnFindWorkingDirRemoveFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnFindWorkingDirRemoveFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindWorkingDirRemoveFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFindWorkingDirRemoveFolder.Appearance.Options.UseFont = true;
            this.btnFindWorkingDirRemoveFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirRemoveFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.btnFindWorkingDirRemoveFolder.Location = new System.Drawing.Point(316, 46);
            this.btnFindWorkingDirRemoveFolder.Name = "btnFindWorkingDirRemoveFolder";
            this.btnFindWorkingDirRemoveFolder.Size = new System.Drawing.Size(28, 28);
            this.btnFindWorkingDirRemoveFolder.TabIndex = 5;
            this.btnFindWorkingDirRemoveFolder.Text = "...";
            this.btnFindWorkingDirRemoveFolder.WantDrawFocusRectangle = true;
            this.btnFindWorkingDirRemoveFolder.Click += new System.EventHandler(this.btnFindWorkingDirRemoveFolder_Click);
            // 
            // textBoxRemoveFolderWorkingDir
            // 
            this.textBoxRemoveFolderWorkingDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFolderWorkingDir.CueText = null;
            this.textBoxRemoveFolderWorkingDir.Location = new System.Drawing.Point(104, 46);
            this.textBoxRemoveFolderWorkingDir.Name = "textBoxRemoveFolderWorkingDir";
            this.textBoxRemoveFolderWorkingDir.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFolderWorkingDir.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFolderWorkingDir.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFolderWorkingDir.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFolderWorkingDir.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFolderWorkingDir.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFolderWorkingDir.Properties.AutoHeight = false;
            this.textBoxRemoveFolderWorkingDir.Properties.NullValuePrompt = null;
            this.textBoxRemoveFolderWorkingDir.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFolderWorkingDir.TabIndex = 4;
            // 
            // textBoxRemoveFolderArguments
            // 
            this.textBoxRemoveFolderArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFolderArguments.CueText = null;
            this.textBoxRemoveFolderArguments.Location = new System.Drawing.Point(104, 83);
            this.textBoxRemoveFolderArguments.Name = "textBoxRemoveFolderArguments";
            this.textBoxRemoveFolderArguments.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFolderArguments.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFolderArguments.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFolderArguments.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFolderArguments.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFolderArguments.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFolderArguments.Properties.AutoHeight = false;
            this.textBoxRemoveFolderArguments.Properties.NullValuePrompt = null;
            this.textBoxRemoveFolderArguments.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFolderArguments.TabIndex = 7;
            // 
            // buttonFindFileRemoveFolder
            // 
            this.buttonFindFileRemoveFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFindFileRemoveFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFindFileRemoveFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFindFileRemoveFolder.Appearance.Options.UseFont = true;
            this.buttonFindFileRemoveFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileRemoveFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFindFileRemoveFolder.Location = new System.Drawing.Point(316, 9);
            this.buttonFindFileRemoveFolder.Name = "buttonFindFileRemoveFolder";
            this.buttonFindFileRemoveFolder.Size = new System.Drawing.Size(28, 28);
            this.buttonFindFileRemoveFolder.TabIndex = 2;
            this.buttonFindFileRemoveFolder.Text = "...";
            this.buttonFindFileRemoveFolder.WantDrawFocusRectangle = true;
            this.buttonFindFileRemoveFolder.Click += new System.EventHandler(this.buttonFindFileRemoveFolder_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl18.IsGrayed = false;
            this.labelControl18.Location = new System.Drawing.Point(9, 86);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(72, 19);
            this.labelControl18.TabIndex = 6;
            this.labelControl18.Text = "Argumente:";
            // 
            // textBoxRemoveFolderAppFilename
            // 
            this.textBoxRemoveFolderAppFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemoveFolderAppFilename.CueText = null;
            this.textBoxRemoveFolderAppFilename.Location = new System.Drawing.Point(104, 9);
            this.textBoxRemoveFolderAppFilename.Name = "textBoxRemoveFolderAppFilename";
            this.textBoxRemoveFolderAppFilename.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRemoveFolderAppFilename.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxRemoveFolderAppFilename.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemoveFolderAppFilename.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxRemoveFolderAppFilename.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxRemoveFolderAppFilename.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxRemoveFolderAppFilename.Properties.AutoHeight = false;
            this.textBoxRemoveFolderAppFilename.Properties.NullValuePrompt = null;
            this.textBoxRemoveFolderAppFilename.Size = new System.Drawing.Size(209, 30);
            this.textBoxRemoveFolderAppFilename.TabIndex = 1;
            this.textBoxRemoveFolderAppFilename.TextChanged += new System.EventHandler(this.textBoxRemoveFolderAppFilename_TextChanged);
            // 
            // tabPageImpersonation
            // 
            this.tabPageImpersonation.Controls.Add(this.checkEditUseOtherUserAccount);
            this.tabPageImpersonation.Controls.Add(this.textBoxDomain);
            this.tabPageImpersonation.Controls.Add(this.labelControl2);
            this.tabPageImpersonation.Controls.Add(this.textBoxPassword);
            this.tabPageImpersonation.Controls.Add(this.label6);
            this.tabPageImpersonation.Controls.Add(this.textBoxUserName);
            this.tabPageImpersonation.Controls.Add(this.label5);
            this.tabPageImpersonation.Name = "tabPageImpersonation";
            this.tabPageImpersonation.Padding = new System.Windows.Forms.Padding(9);
            this.tabPageImpersonation.Size = new System.Drawing.Size(353, 151);
            this.tabPageImpersonation.Text = "Identitätswechsel";
            // 
            // checkEditUseOtherUserAccount
            // 
            this.checkEditUseOtherUserAccount.Location = new System.Drawing.Point(9, 9);
            this.checkEditUseOtherUserAccount.Name = "checkEditUseOtherUserAccount";
            this.checkEditUseOtherUserAccount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkEditUseOtherUserAccount.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseOtherUserAccount.Properties.AutoWidth = true;
            this.checkEditUseOtherUserAccount.Properties.Caption = "Das folgende Benutzerkonto verwenden:";
            this.checkEditUseOtherUserAccount.Size = new System.Drawing.Size(271, 19);
            this.checkEditUseOtherUserAccount.TabIndex = 0;
            this.checkEditUseOtherUserAccount.CheckedChanged += new System.EventHandler(this.checkEditUseOtherUserAccount_CheckedChanged);
            // 
            // textBoxDomain
            // 
            this.textBoxDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDomain.CueText = null;
            this.textBoxDomain.Location = new System.Drawing.Point(132, 109);
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxDomain.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxDomain.Properties.Appearance.Options.UseFont = true;
            this.textBoxDomain.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxDomain.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxDomain.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxDomain.Properties.AutoHeight = false;
            this.textBoxDomain.Properties.NullValuePrompt = null;
            this.textBoxDomain.Size = new System.Drawing.Size(212, 30);
            this.textBoxDomain.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(33, 114);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 19);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Domäne:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.CueText = null;
            this.textBoxPassword.Location = new System.Drawing.Point(132, 72);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxPassword.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
            this.textBoxPassword.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxPassword.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxPassword.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxPassword.Properties.AutoHeight = false;
            this.textBoxPassword.Properties.NullValuePrompt = null;
            this.textBoxPassword.Properties.PasswordChar = '●';
            this.textBoxPassword.Size = new System.Drawing.Size(212, 30);
            this.textBoxPassword.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.IsGrayed = false;
            this.label6.Location = new System.Drawing.Point(33, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 19);
            this.label6.TabIndex = 3;
            this.label6.Text = "Kennwort:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserName.CueText = null;
            this.textBoxUserName.Location = new System.Drawing.Point(132, 35);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxUserName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.textBoxUserName.Properties.Appearance.Options.UseFont = true;
            this.textBoxUserName.Properties.Appearance.Options.UseForeColor = true;
            this.textBoxUserName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.textBoxUserName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textBoxUserName.Properties.AutoHeight = false;
            this.textBoxUserName.Properties.NullValuePrompt = null;
            this.textBoxUserName.Size = new System.Drawing.Size(212, 30);
            this.textBoxUserName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.IsGrayed = false;
            this.label5.Location = new System.Drawing.Point(33, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 19);
            this.label5.TabIndex = 1;
            this.label5.Text = "Benutzername:";
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.AutoPopDelay = 50000;
            this.defaultToolTipController1.SetAllowHtmlText(this.panel2, DevExpress.Utils.DefaultBoolean.Default);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.testUrlHyperLinkControl);
            this.panel2.Controls.Add(this.wwwAddressTextBox);
            this.panel2.Controls.Add(this.myLabelControl1);
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.buttonTestConnection);
            this.panel2.Controls.Add(this.tabSettings);
            this.panel2.Controls.Add(this.comboBoxEditCallingMethod);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(359, 293);
            this.panel2.TabIndex = 0;
            // 
            // testUrlHyperLinkControl
            // 
            this.testUrlHyperLinkControl.AllowAutoWidth = true;
            this.testUrlHyperLinkControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.testUrlHyperLinkControl.CausesValidation = false;
            this.testUrlHyperLinkControl.EditValue = "Öffnen";
            this.testUrlHyperLinkControl.HoverColor = System.Drawing.Color.Empty;
            this.testUrlHyperLinkControl.Location = new System.Drawing.Point(306, 2);
            this.testUrlHyperLinkControl.Name = "testUrlHyperLinkControl";
            this.testUrlHyperLinkControl.Properties.AllowFocused = false;
            this.testUrlHyperLinkControl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.testUrlHyperLinkControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.testUrlHyperLinkControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 110, 195);
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseBackColor = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseFont = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseForeColor = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseTextOptions = true;
            this.testUrlHyperLinkControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.testUrlHyperLinkControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testUrlHyperLinkControl.Properties.ReadOnly = true;
            this.testUrlHyperLinkControl.Size = new System.Drawing.Size(51, 24);
            this.testUrlHyperLinkControl.TabIndex = 2;
            this.testUrlHyperLinkControl.Visible = false;
            this.testUrlHyperLinkControl.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.testUrlHyperLinkControl_OpenLink);
            // 
            // wwwAddressTextBox
            // 
            this.wwwAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wwwAddressTextBox.CueText = "Öffentliche Adresse";
            this.wwwAddressTextBox.Location = new System.Drawing.Point(104, 0);
            this.wwwAddressTextBox.Name = "wwwAddressTextBox";
            this.wwwAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wwwAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.wwwAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.wwwAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.wwwAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.wwwAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.wwwAddressTextBox.Properties.AutoHeight = false;
            this.wwwAddressTextBox.Properties.NullValuePrompt = null;
            this.wwwAddressTextBox.Size = new System.Drawing.Size(202, 30);
            this.wwwAddressTextBox.TabIndex = 1;
            this.wwwAddressTextBox.EditValueChanged += new System.EventHandler(wwwAddressTextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 5);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(85, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "&Web-Adresse:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.labelControl4.IsGrayed = false;
            this.labelControl4.Location = new System.Drawing.Point(0, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(96, 19);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Aufrufmethode:";
            // 
            // comboBoxEditCallingMethod
            // 
            this.comboBoxEditCallingMethod.CueText = null;
            this.comboBoxEditCallingMethod.DisplayMember = null;
            this.comboBoxEditCallingMethod.Location = new System.Drawing.Point(104, 37);
            this.comboBoxEditCallingMethod.Name = "comboBoxEditCallingMethod";
            this.comboBoxEditCallingMethod.Properties.AllowFocused = false;
            this.comboBoxEditCallingMethod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxEditCallingMethod.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditCallingMethod.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.comboBoxEditCallingMethod.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxEditCallingMethod.Properties.AutoHeight = false;
            this.comboBoxEditCallingMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCallingMethod.Properties.NullValuePrompt = null;
            this.comboBoxEditCallingMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditCallingMethod.Size = new System.Drawing.Size(202, 30);
            this.comboBoxEditCallingMethod.TabIndex = 4;
            this.comboBoxEditCallingMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCallingMethod_SelectedIndexChanged);
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            // 
            // WSPConnectionDetailsExternalPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "WSPConnectionDetailsExternalPage";
            this.Size = new System.Drawing.Size(359, 293);
            this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsExternalPage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabPageWholeProject.ResumeLayout(false);
            this.tabPageWholeProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderWorkingDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderArguments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderAppFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFolderAppFilename)).EndInit();
            this.tabPageSendFileCommand.ResumeLayout(false);
            this.tabPageSendFileCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileWorkingDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileArguments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileAppFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSendFileAppFilename)).EndInit();
            this.tabPageRemoveFileCommand.ResumeLayout(false);
            this.tabPageRemoveFileCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileWorkingDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileArguments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileAppFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFileAppFilename)).EndInit();
            this.tabPageRemoveFolderCommand.ResumeLayout(false);
            this.tabPageRemoveFolderCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderWorkingDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderArguments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderAppFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoveFolderAppFilename)).EndInit();
            this.tabPageImpersonation.ResumeLayout(false);
            this.tabPageImpersonation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseOtherUserAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCallingMethod.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
