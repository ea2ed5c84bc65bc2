using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.Backup;
namespace NorvoFen.Main.Project.Moving
{
    partial class MoveProjectFromToSqlServerSkinnedWizardForm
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
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.welcomeContent = new NorvoFen.Main.Project.Moving.MoveProjectFromToSqlServerWelcomeWizardPageContentControl();
            this.destinationConfigurationWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.configureSqlServerConnectionControl = new NorvoFen.Main.Project.Moving.ConfigureSqlServerConnectionUserControl();
            this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.destinationConfigurationWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(484, 262);
            this.wizardControl.TabIndex = 1;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.destinationConfigurationWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.welcomeContent);
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(484, 262);
            this.welcomeWizardPage.Text = "Ziel";
            // 
            // welcomeContent
            // 
            this.welcomeContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.welcomeContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.welcomeContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.welcomeContent.Appearance.Options.UseBackColor = true;
            this.welcomeContent.Appearance.Options.UseFont = true;
            this.welcomeContent.Appearance.Options.UseForeColor = true;
            this.welcomeContent.AutoScrollPositionX = 0;
            this.welcomeContent.AutoScrollPositionY = 0;
            this.welcomeContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeContent.Location = new System.Drawing.Point(22, 0);
            this.welcomeContent.Name = "welcomeContent";
            this.welcomeContent.Size = new System.Drawing.Size(440, 240);
            this.welcomeContent.TabIndex = 4;
            // 
            // destinationConfigurationWizardPage
            // 
            this.destinationConfigurationWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.destinationConfigurationWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.destinationConfigurationWizardPage.Controls.Add(this.configureSqlServerConnectionControl);
            this.destinationConfigurationWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.destinationConfigurationWizardPage.Name = "destinationConfigurationWizardPage";
            this.destinationConfigurationWizardPage.Size = new System.Drawing.Size(484, 262);
            this.destinationConfigurationWizardPage.Text = "Zieldatenbank";
            // 
            // configureSqlServerConnectionControl
            // 
            this.configureSqlServerConnectionControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.configureSqlServerConnectionControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.configureSqlServerConnectionControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.configureSqlServerConnectionControl.Appearance.Options.UseBackColor = true;
            this.configureSqlServerConnectionControl.Appearance.Options.UseFont = true;
            this.configureSqlServerConnectionControl.Appearance.Options.UseForeColor = true;
            this.configureSqlServerConnectionControl.AutoScrollPositionX = 0;
            this.configureSqlServerConnectionControl.AutoScrollPositionY = 0;
            this.configureSqlServerConnectionControl.Configuration = null;
            this.configureSqlServerConnectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configureSqlServerConnectionControl.Location = new System.Drawing.Point(22, 0);
            this.configureSqlServerConnectionControl.Name = "configureSqlServerConnectionControl";
            this.configureSqlServerConnectionControl.Size = new System.Drawing.Size(440, 240);
            this.configureSqlServerConnectionControl.TabIndex = 1;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(484, 262);
            this.progressWizardPage.Tag = "hideheader";
            this.progressWizardPage.Text = "Verschieben";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressControl.Location = new System.Drawing.Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(440, 240);
            this.progressControl.StatusText = "Bitte warten Sie";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(484, 262);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(440, 240);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(484, 262);
            this.successWizardPage.Tag = "hideheader";
            this.successWizardPage.Text = "Erfolg!";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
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
            this.myWizardFooterPanelControl1.TabIndex = 2;
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(484, 55);
            this.wizardTopPanel.TabIndex = 0;
            // 
            // moveBackgroundWorker
            // 
            this.moveBackgroundWorker.WorkerReportsProgress = true;
            this.moveBackgroundWorker.WorkerSupportsCancellation = true;
            this.moveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.moveBackgroundWorker_DoWork);
            this.moveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.moveBackgroundWorker_ProgressChanged);
            this.moveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.moveBackgroundWorker_RunWorkerCompleted);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(484, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // MoveProjectFromToSqlServerSkinnedWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveProjectFromToSqlServerSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datenbank verschieben";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MoveProjectFromToSqlServerWizardForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MoveProjectFromToSqlServerWizardForm_FormClosed);
            this.Load += new System.EventHandler(this.MoveProjectFromToSqlServerWizardForm_Load);
            this.Shown += new System.EventHandler(this.MoveProjectFromToSqlServerWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.destinationConfigurationWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private MyWizardTabControl wizardControl;
        private System.ComponentModel.BackgroundWorker moveBackgroundWorker;
        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTabPage welcomeWizardPage;
        private MyWizardTabPage destinationConfigurationWizardPage;
        private MyWizardTabPage progressWizardPage;
        private MyWizardTabPage successWizardPage;
        private ConfigureSqlServerConnectionUserControl configureSqlServerConnectionControl;
        private RuntimeGui.MiscControls.WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MoveProjectFromToSqlServerWelcomeWizardPageContentControl welcomeContent;
    }
}
