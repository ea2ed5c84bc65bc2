/*
 * Lays out the wizard: a docked tab control with five pages (welcome, progress, error, success,
 * invalid links) sits between a header panel, a one-pixel top line and a fixed-height footer. The
 * background worker's DoWork, ProgressChanged and RunWorkerCompleted events, the tab control's
 * button and page-changing events, and the form's Load and FormClosing events are all wired to
 * handlers in the logic part of the class.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.Backup;
using NorvoFen.RuntimeGui.MiscControls;
namespace NorvoFen.Main.Tools.HyperLinkChecking {
    using DevExpress.XtraTab;
    public partial class CheckHyperlinksSkinnedWizardForm {
        private MyWizardTabPage welcomeWizardPage;
        private CheckHyperlinksWelcomeWizardContentControl welcomeContent;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private MyWizardTabPage successWizardPage;
        private MyWizardTabPage invalidHyperlinksWizardPage;
        private CheckHyperlinksResultWizardContentControl resultsContent;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private MyWizardTabControl wizardControl;
        /// <summary>
        /// Both flags must stay on: ReportProgress throws when WorkerReportsProgress is false, and
        /// CancelAsync throws when WorkerSupportsCancellation is false.
        /// </summary>
        private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;
        private FormTopHorizontalLine formTopHorizontalLine;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            welcomeContent = new CheckHyperlinksWelcomeWizardContentControl();
            this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.invalidHyperlinksWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            resultsContent = new CheckHyperlinksResultWizardContentControl();
            this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.invalidHyperlinksWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(634, 411);
            this.wizardControl.TabIndex = 6;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage,
            this.invalidHyperlinksWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(welcomeContent);
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(634, 411);
            this.welcomeWizardPage.Text = "Links prüfen";
            // 
            // welcomeContent
            // 
            welcomeContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            welcomeContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            welcomeContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            welcomeContent.Appearance.Options.UseBackColor = true;
            welcomeContent.Appearance.Options.UseFont = true;
            welcomeContent.Appearance.Options.UseForeColor = true;
            welcomeContent.AutoScrollPositionX = 0;
            welcomeContent.AutoScrollPositionY = 0;
            welcomeContent.Dock = System.Windows.Forms.DockStyle.Fill;
            welcomeContent.Location = new System.Drawing.Point(22, 0);
            welcomeContent.Name = "welcomeContent";
            welcomeContent.Size = new System.Drawing.Size(590, 389);
            welcomeContent.TabIndex = 15;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(634, 411);
            this.progressWizardPage.Tag = "hideheader";
            this.progressWizardPage.Text = "Prüfen";
            // 
            // progressControl
            // 
            progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            progressControl.Appearance.Options.UseBackColor = true;
            progressControl.Appearance.Options.UseFont = true;
            progressControl.Appearance.Options.UseForeColor = true;
            progressControl.AutoScrollPositionX = 0;
            progressControl.AutoScrollPositionY = 0;
            progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            progressControl.Location = new System.Drawing.Point(22, 0);
            progressControl.Name = "progressControl";
            progressControl.Size = new System.Drawing.Size(590, 389);
            progressControl.StatusText = "Bitte warten Sie";
            progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(634, 411);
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
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(590, 389);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(634, 411);
            this.successWizardPage.Tag = "hideheader";
            this.successWizardPage.Text = "Alle Links sind in Ordnung";
            // 
            // invalidHyperlinksWizardPage
            // 
            this.invalidHyperlinksWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.invalidHyperlinksWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.invalidHyperlinksWizardPage.Controls.Add(resultsContent);
            this.invalidHyperlinksWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.invalidHyperlinksWizardPage.Name = "invalidHyperlinksWizardPage";
            this.invalidHyperlinksWizardPage.Size = new System.Drawing.Size(634, 411);
            this.invalidHyperlinksWizardPage.Text = "Ungültige Links";
            // 
            // resultsContent
            // 
            resultsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            resultsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            resultsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            resultsContent.Appearance.Options.UseBackColor = true;
            resultsContent.Appearance.Options.UseFont = true;
            resultsContent.Appearance.Options.UseForeColor = true;
            resultsContent.AutoScrollPositionX = 0;
            resultsContent.AutoScrollPositionY = 0;
            resultsContent.Dock = System.Windows.Forms.DockStyle.Fill;
            resultsContent.Location = new System.Drawing.Point(22, 0);
            resultsContent.Name = "resultsContent";
            resultsContent.Size = new System.Drawing.Size(590, 389);
            resultsContent.TabIndex = 5;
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
            this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 467);
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(634, 44);
            this.myWizardFooterPanelControl1.TabIndex = 5;
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(634, 55);
            this.wizardTopPanel.TabIndex = 4;
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(634, 1);
            this.formTopHorizontalLine.TabIndex = 7;
            // 
            // CheckHyperlinksSkinnedWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 511);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckHyperlinksSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Links prüfen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckHyperlinksWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckHyperlinksWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.invalidHyperlinksWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
