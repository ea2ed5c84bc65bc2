namespace NorvoFen.Main.Project.Import
{
  partial class ImportWebProjectSkinnedWizardForm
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
      this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
      this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
      this.welcomeContent = new ImportWebProjectWelcomeWizardPageContentControl();
      this.importSettingsWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
      this.settingsContent = new ImportWebProjectSettingsWizardPageContentControl();
      this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
      this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
      this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
      this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
      this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
      this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
      this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
      this.createBackupBackgroundWorker = new System.ComponentModel.BackgroundWorker();
      ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
      this.wizardControl.SuspendLayout();
      this.welcomeWizardPage.SuspendLayout();
      this.importSettingsWizardPage.SuspendLayout();
      this.progressWizardPage.SuspendLayout();
      this.errorOccurredWizardPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizardControl
      // 
      this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wizardControl.Location = new System.Drawing.Point(0, 55);
      this.wizardControl.Name = "wizardControl";
      this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
      this.wizardControl.Size = new System.Drawing.Size(484, 263);
      this.wizardControl.TabIndex = 6;
      this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.importSettingsWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
      this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
      this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
      this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
      this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
      this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
      // 
      // welcomeWizardPage
      // 
      this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.welcomeWizardPage.Controls.Add(this.welcomeContent);
      this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
      this.welcomeWizardPage.Name = "welcomeWizardPage";
      this.welcomeWizardPage.Size = new System.Drawing.Size(484, 263);
      this.welcomeWizardPage.Text = "Projekt importieren";
      // 
      // welcomeContent
      // 
      this.welcomeContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.welcomeContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.welcomeContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
      this.welcomeContent.Appearance.Options.UseBackColor = true;
      this.welcomeContent.Appearance.Options.UseFont = true;
      this.welcomeContent.Appearance.Options.UseForeColor = true;
      this.welcomeContent.AutoScrollPositionX = 0;
      this.welcomeContent.AutoScrollPositionY = 0;
      this.welcomeContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.welcomeContent.Location = new System.Drawing.Point(22, 0);
      this.welcomeContent.Name = "welcomeContent";
      this.welcomeContent.Size = new System.Drawing.Size(440, 241);
      this.welcomeContent.TabIndex = 6;
      // 
      // importSettingsWizardPage
      // 
      this.importSettingsWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.importSettingsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.importSettingsWizardPage.Controls.Add(this.settingsContent);
      this.importSettingsWizardPage.Margin = new System.Windows.Forms.Padding(0);
      this.importSettingsWizardPage.Name = "importSettingsWizardPage";
      this.importSettingsWizardPage.Size = new System.Drawing.Size(484, 263);
      this.importSettingsWizardPage.Text = "Einstellungen";
      // 
      // settingsContent
      // 
      this.settingsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.settingsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.settingsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
      this.settingsContent.Appearance.Options.UseBackColor = true;
      this.settingsContent.Appearance.Options.UseFont = true;
      this.settingsContent.Appearance.Options.UseForeColor = true;
      this.settingsContent.AutoScrollPositionX = 0;
      this.settingsContent.AutoScrollPositionY = 0;
      this.settingsContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.settingsContent.Location = new System.Drawing.Point(22, 0);
      this.settingsContent.Name = "settingsContent";
      this.settingsContent.Size = new System.Drawing.Size(440, 241);
      this.settingsContent.TabIndex = 5;
      // 
      // progressWizardPage
      // 
      this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.progressWizardPage.Controls.Add(this.progressControl);
      this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
      this.progressWizardPage.Name = "progressWizardPage";
      this.progressWizardPage.Size = new System.Drawing.Size(484, 263);
      this.progressWizardPage.Tag = "hideheader";
      this.progressWizardPage.Text = "Import";
      // 
      // progressControl
      // 
      this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.progressControl.Appearance.Options.UseBackColor = true;
      this.progressControl.Appearance.Options.UseFont = true;
      this.progressControl.Appearance.Options.UseForeColor = true;
      this.progressControl.AutoScrollPositionX = 0;
      this.progressControl.AutoScrollPositionY = 0;
      this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.progressControl.Location = new System.Drawing.Point(22, 0);
      this.progressControl.Name = "progressControl";
      this.progressControl.Size = new System.Drawing.Size(440, 241);
      this.progressControl.StatusText = "Bitte warten Sie";
      this.progressControl.TabIndex = 5;
      // 
      // errorOccurredWizardPage
      // 
      this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
      this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
      this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
      this.errorOccurredWizardPage.Size = new System.Drawing.Size(484, 263);
      this.errorOccurredWizardPage.Text = "Fehler";
      // 
      // errorOccurredInsideWizardUserControl1
      // 
      this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
      this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
      this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
      this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
      this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
      this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(440, 241);
      this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
      // 
      // successWizardPage
      // 
      this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
      this.successWizardPage.Name = "successWizardPage";
      this.successWizardPage.Size = new System.Drawing.Size(484, 263);
      this.successWizardPage.Tag = "hideheader";
      this.successWizardPage.Text = "Erfolg!";
      // 
      // myWizardFooterPanelControl1
      // 
      this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
      this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
      this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
      this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
      this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 318);
      this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
      this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
      this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
      this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(484, 44);
      this.myWizardFooterPanelControl1.TabIndex = 5;
      // 
      // wizardTopPanel
      // 
      this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.wizardTopPanel.Location = new System.Drawing.Point(0, 0);
      this.wizardTopPanel.Name = "wizardTopPanel";
      this.wizardTopPanel.Size = new System.Drawing.Size(484, 55);
      this.wizardTopPanel.TabIndex = 4;
      // 
      // createBackupBackgroundWorker
      // 
      this.createBackupBackgroundWorker.WorkerReportsProgress = true;
      this.createBackupBackgroundWorker.WorkerSupportsCancellation = true;
      this.createBackupBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
      this.createBackupBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
      this.createBackupBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
      // 
      // ImportWebProjectSkinnedWizardForm
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(484, 362);
      this.Controls.Add(this.wizardControl);
      this.Controls.Add(this.myWizardFooterPanelControl1);
      this.Controls.Add(this.wizardTopPanel);
      this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ImportWebProjectSkinnedWizardForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Projekt importieren";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportWebProjectForm_FormClosing);
      this.Load += new System.EventHandler(this.ImportWebProjectForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
      this.wizardControl.ResumeLayout(false);
      this.welcomeWizardPage.ResumeLayout(false);
      this.importSettingsWizardPage.ResumeLayout(false);
      this.progressWizardPage.ResumeLayout(false);
      this.errorOccurredWizardPage.ResumeLayout(false);
      this.ResumeLayout(false);

    }

        #endregion
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage importSettingsWizardPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple progressControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl wizardTopPanel;
        private System.ComponentModel.BackgroundWorker createBackupBackgroundWorker;
        private NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private ImportWebProjectWelcomeWizardPageContentControl welcomeContent;
        private ImportWebProjectSettingsWizardPageContentControl settingsContent;
    }
}
