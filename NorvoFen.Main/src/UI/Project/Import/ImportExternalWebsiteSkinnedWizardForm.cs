/*
 * A wizard dialog that takes a web address or an existing local folder, imports it on a background
 * worker, and then shows a progress, error or success page. DoUpdateUI checks the input on the
 * welcome page and sets the buttons for each page. The Next button switches to the progress page
 * and calls doImport, which packs the inputs into an ImportWorkerInformation and starts the
 * worker. The worker calls WebsiteImportController.Import and passes it cancel and progress
 * callbacks. The completion handler then shows the error or success page, or closes the form as
 * cancelled. The last source text is restored on load and saved on close under one persistence
 * key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;
using NorvoFen.RuntimeGui.ExtendedControls;
using IOPath = System.IO.Path;

namespace NorvoFen.Main.UI.Project.Import
{
    /// <summary>
    /// The public form class.
    /// </summary>
    public class ImportExternalWebsiteSkinnedWizardForm : global::SolsaRel.General.Base.DevExpressXtraFormBase
    {
        #region Classes

        /// <summary>
        /// Holds a snapshot of the user's choices, passed to the worker as its argument, so DoWork
        /// reads its inputs from here and not from the controls.
        /// </summary>
        private class ImportWorkerInformation
        {
            #region Properties

            /// <summary>
            /// Either the trimmed text as typed, when it is an existing local folder, or the
            /// address normalized by WwwHelper.MakeRealWwwAddress.
            /// </summary>
            public string SourceUrl { get; set; }
            /// <summary>
            /// Passed to the importer as TempPath: a fresh temp folder, or a not-yet-existing
            /// subfolder of the folder the user chose.
            /// </summary>
            public string DownloadToFolderPath { get; set; }
            /// <summary>
            /// True only when the advanced panel was opened and the download-only check box was
            /// checked at start.
            /// </summary>
            public bool DownloadOnlyNoImport { get; set; }

            #endregion
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton importFromLocalDirectory;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit importSourceLocationTextEdit;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit testLinkEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private System.ComponentModel.BackgroundWorker importBackgroundWorker;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit downloadToFolderTextEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit onlyDownloadCheckEdit;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl advancedPanel;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonAdvanced;

        /// <summary>
        /// The last worker error, kept so the details button can build a full trace from it.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Set once the user confirms cancelling and CancelAsync has been issued. It disables
        /// Cancel on the progress page and makes completion close the form as cancelled, whatever
        /// the import returned.
        /// </summary>
        private bool _closeOnCancel;

        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread when closing and
        /// through ProjectFileOrFolderPath; stays null until Import returns.
        /// </summary>
        private WebProjectImportResult _webProjectImportResult;

        private ImportWorkerInformation _ei;

        /// <summary>
        /// Set when the advanced link is clicked and never reset here; the download-only options
        /// take effect only while it is true.
        /// </summary>
        private bool _advancedPanelVisible;

        #endregion

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExternalWebsiteSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.buttonAdvanced = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            this.advancedPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.importFromLocalDirectory = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.onlyDownloadCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.downloadToFolderTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.importSourceLocationTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.testLinkEdit = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).BeginInit();
            this.advancedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testLinkEdit.Properties)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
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
            this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.buttonAdvanced);
            this.welcomeWizardPage.Controls.Add(this.advancedPanel);
            this.welcomeWizardPage.Controls.Add(this.importSourceLocationTextEdit);
            this.welcomeWizardPage.Controls.Add(this.testLinkEdit);
            this.welcomeWizardPage.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.AllowAutoWidth = true;
            this.buttonAdvanced.CausesValidation = false;
            resources.ApplyResources(this.buttonAdvanced, "buttonAdvanced");
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Properties.AllowFocused = false;
            this.buttonAdvanced.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonAdvanced.Properties.Appearance.BackColor")));
            this.buttonAdvanced.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAdvanced.Properties.Appearance.Font")));
            this.buttonAdvanced.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonAdvanced.Properties.Appearance.ForeColor")));
            this.buttonAdvanced.Properties.Appearance.Options.UseBackColor = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseFont = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseForeColor = true;
            this.buttonAdvanced.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonAdvanced.Properties.ReadOnly = true;
            this.buttonAdvanced.TabStop = false;
            this.buttonAdvanced.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonAdvanced_OpenLink);
            // 
            // advancedPanel
            // 
            resources.ApplyResources(this.advancedPanel, "advancedPanel");
            this.advancedPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("advancedPanel.Appearance.BackColor")));
            this.advancedPanel.Appearance.Options.UseBackColor = true;
            this.advancedPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.advancedPanel.Controls.Add(this.importFromLocalDirectory);
            this.advancedPanel.Controls.Add(this.onlyDownloadCheckEdit);
            this.advancedPanel.Controls.Add(this.downloadToFolderTextEdit);
            this.advancedPanel.Name = "advancedPanel";
            // 
            // importFromLocalDirectory
            // 
            this.importFromLocalDirectory.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("importFromLocalDirectory.Appearance.Font")));
            this.importFromLocalDirectory.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.importFromLocalDirectory, "importFromLocalDirectory");
            this.importFromLocalDirectory.Name = "importFromLocalDirectory";
            this.importFromLocalDirectory.WantDrawFocusRectangle = true;
            this.importFromLocalDirectory.Click += new System.EventHandler(this.importFromLocalDirectory_Click);
            // 
            // onlyDownloadCheckEdit
            // 
            resources.ApplyResources(this.onlyDownloadCheckEdit, "onlyDownloadCheckEdit");
            this.onlyDownloadCheckEdit.Name = "onlyDownloadCheckEdit";
            this.onlyDownloadCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("onlyDownloadCheckEdit.Properties.Appearance.Font")));
            this.onlyDownloadCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.onlyDownloadCheckEdit.Properties.AutoWidth = true;
            this.onlyDownloadCheckEdit.Properties.Caption = resources.GetString("onlyDownloadCheckEdit.Properties.Caption");
            this.onlyDownloadCheckEdit.CheckedChanged += new System.EventHandler(this.onlyDownloadCheckEdit_CheckedChanged);
            // 
            // downloadToFolderTextEdit
            // 
            resources.ApplyResources(this.downloadToFolderTextEdit, "downloadToFolderTextEdit");
            this.downloadToFolderTextEdit.Bold = false;
            this.downloadToFolderTextEdit.Name = "downloadToFolderTextEdit";
            this.downloadToFolderTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("downloadToFolderTextEdit.Properties.Appearance.Font")));
            this.downloadToFolderTextEdit.Properties.Appearance.Options.UseFont = true;
            this.downloadToFolderTextEdit.EditValueChanged += new System.EventHandler(this.downloadToFolderTextEdit_EditValueChanged);
            // 
            // importSourceLocationTextEdit
            // 
            resources.ApplyResources(this.importSourceLocationTextEdit, "importSourceLocationTextEdit");
            this.importSourceLocationTextEdit.Bold = false;
            this.importSourceLocationTextEdit.Name = "importSourceLocationTextEdit";
            this.importSourceLocationTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("importSourceLocationTextEdit.Properties.Appearance.Font")));
            this.importSourceLocationTextEdit.Properties.Appearance.Options.UseFont = true;
            this.importSourceLocationTextEdit.EditValueChanged += new System.EventHandler(this.importSourceLocationTextEdit_EditValueChanged);
            // 
            // testLinkEdit
            // 
            this.testLinkEdit.AllowAutoWidth = true;
            this.testLinkEdit.CausesValidation = false;
            resources.ApplyResources(this.testLinkEdit, "testLinkEdit");
            this.testLinkEdit.Name = "testLinkEdit";
            this.testLinkEdit.Properties.AllowFocused = false;
            this.testLinkEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("testLinkEdit.Properties.Appearance.BackColor")));
            this.testLinkEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testLinkEdit.Properties.Appearance.Font")));
            this.testLinkEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("testLinkEdit.Properties.Appearance.ForeColor")));
            this.testLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.testLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.testLinkEdit.Properties.Appearance.Options.UseForeColor = true;
            this.testLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.testLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.testLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testLinkEdit.Properties.ReadOnly = true;
            this.testLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.testLinkEdit_OpenLink);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            this.progressWizardPage.Name = "progressWizardPage";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
            this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.detailedErrorsButton_ItemClick);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Controls.Add(this.pictureBox3);
            this.successWizardPage.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            this.successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
            // 
            // importBackgroundWorker
            // 
            this.importBackgroundWorker.WorkerReportsProgress = true;
            this.importBackgroundWorker.WorkerSupportsCancellation = true;
            this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
            this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
            this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
            // 
            // ImportExternalWebsiteSkinnedWizardForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportExternalWebsiteSkinnedWizardForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportExternalWebsiteSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportWebsiteWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportWebsiteWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).EndInit();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testLinkEdit.Properties)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportExternalWebsiteSkinnedWizardForm"/> class.
        /// </summary>
        public ImportExternalWebsiteSkinnedWizardForm()
        {
            this.InitializeComponent();
            // Skipped in the designer so that autocomplete and skin colours are set up only at run
            // time.
            if (!this.DesignMode)
            {
                // The source box suggests URLs from the system URL sources as the user types.
                DevExpressHelper.MakeAutoComplete(
                    this.importSourceLocationTextEdit,
                    AutoCompleteMode.Suggest,
                    AutoCompleteSource.AllUrl
                    );

                // The download folder box suggests existing directories from the file system.
                DevExpressHelper.MakeAutoComplete(
                    this.downloadToFolderTextEdit,
                    AutoCompleteMode.Suggest,
                    AutoCompleteSource.FileSystemDirectories
                    );

                this.progressControl.AutoShowLogTextBox = false;
                this.progressControl.ShowDetailsButton = true;

                this.buttonAdvanced.ForeColor = SolsaRel.Skinning.SkinHelper.FormElementTextColor;
            }
        }


        /// <summary>
        /// Fills this item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Restores the last used source, falling back to the current text; the key must match
            // the one used in FillControlsToItem.
            this.importSourceLocationTextEdit.Text = ConvertHelper.ToString(
                PersistanceHelper.RestoreValue("importSourceLocationTextEdit.Text", this.importSourceLocationTextEdit.Text)
                );
        }


        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Called from FormClosing, so the source text is kept whether the import succeeded,
            // failed or was cancelled.
            PersistanceHelper.SaveValue("importSourceLocationTextEdit.Text", this.importSourceLocationTextEdit.Text);
        }


        /// <summary>
        /// Do generic update UI.
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Resets the buttons before the page-specific settings below, so those settings
                // are applied last.
                this.wizardControl.ResetButtons();

                if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
                {
                    var urlText = this.importSourceLocationTextEdit.Text.Trim();
                    // Input is valid when it is an accepted web address or a file path to a folder
                    // that exists; for example, a path such as C:\Sites\Demo counts only if that
                    // folder is present.
                    bool valid = WwwHelper.IsValidEnteredWwwAddress(urlText) ||
                                 (ProducerFileHelper.IsFilePath(urlText) && ZlpIOHelper.DirectoryExists(urlText));

                    this.testLinkEdit.Visible = valid;

                    this.wizardControl.PreviousButton.Visible = false;
                    this.wizardControl.NextButton.Enabled = valid;

                    // With the advanced panel shown, download-only also needs an existing target
                    // folder. Example: valid source, box checked, D:\Out missing gives a disabled
                    // Next; unchecking the box enables Next again.
                    if (valid && this.advancedPanel.Visible)
                    {
                        this.wizardControl.NextButton.Enabled = !this.onlyDownloadCheckEdit.Checked ||
                                                                ZlpIOHelper.DirectoryExists(this.downloadToFolderTextEdit.Text.Trim());
                    }

                    this.downloadToFolderTextEdit.Enabled = this.onlyDownloadCheckEdit.Checked;

                    // On the welcome page, Next is relabelled as the start button.
                    this.wizardControl.NextButton.Text = NorvoFen.Main.Properties.Resources.Str_UIHelper_ButtonStartStopTextStart;
                }
                else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
                {
                    this.wizardControl.PreviousButton.Visible = false;
                    this.wizardControl.NextButton.Visible = false;

                    // After a confirmed cancel, Cancel is disabled so the question cannot be asked
                    // again while the worker winds down.
                    if (this._closeOnCancel)
                    {
                        this.wizardControl.CancelButton.Enabled = false;
                    }
                }
                else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
                {
                    // Next stays disabled here; wizardControl_PreviousButtonClick takes the user
                    // from this page back to the welcome page.
                    this.wizardControl.NextButton.Enabled = false;
                }
                else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
                {
                    this.wizardControl.PreviousButton.Visible = false;
                    this.wizardControl.NextButton.Visible = false;

                    // Cancel is relabelled Close; clicking it on this page ends the dialog with
                    // OK.
                    this.wizardControl.CancelButton.Text = NorvoFen.Main.Properties.Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
                }
                else
                {
                    // Any page other than the four above is treated as an error.
                    throw new Exception();
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Handles the Load event of the ImportWebsiteWizardForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ImportWebsiteWizardForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Order matters: lists are filled, then saved values are restored, then the UI is
                // refreshed so that Next reflects the restored source text.
                this.CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the ImportWebsiteWizardForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void ImportWebsiteWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close while the import runs is refused, so the worker is never abandoned by
            // the close box.
            if ((e.CloseReason == CloseReason.UserClosing && this.importBackgroundWorker.IsBusy))
            {
                e.Cancel = true;
            }
            else
            {
                // Stops any worker still running and waits for it before the form goes away.
                this.checkStopImportBackgroundWorker(true);

                // Only a successful download-only run whose target folder exists opens that folder
                // in the shell after the dialog closes with OK.
                if (this.DialogResult == DialogResult.OK &&
                    this._webProjectImportResult != null && this._webProjectImportResult.DownloadOnlyNoImport &&
                    ZlpIOHelper.DirectoryExists(this._webProjectImportResult.DownloadedToFolderPath))
                {
                    System.Diagnostics.Process.Start(this._webProjectImportResult.DownloadedToFolderPath);
                }

                this.FillControlsToItem();
            }
        }


        private void doImport()
        {
            var urlText = this.importSourceLocationTextEdit.Text.Trim();

            // A local folder is used as it is typed; any other text is normalized as a web
            // address, the same choice testLinkEdit_OpenLink makes.
            this._ei = new ImportWorkerInformation
            {
                SourceUrl = ProducerFileHelper.IsFilePath(urlText) && ZlpIOHelper.DirectoryExists(urlText)
                    ? urlText
                    : WwwHelper.MakeRealWwwAddress(urlText),

                DownloadOnlyNoImport = this._advancedPanelVisible && this.onlyDownloadCheckEdit.Checked,

                DownloadToFolderPath = (!this.onlyDownloadCheckEdit.Checked ||
                                        string.IsNullOrEmpty(this.downloadToFolderTextEdit.Text.Trim()) || 
                                        !this._advancedPanelVisible) ?
                    PathHelper.Combine(IOPath.GetTempPath(), "zp-import-" + Guid.NewGuid())
                    : makeValidFolderName(this.downloadToFolderTextEdit.Text.Trim(), urlText)

            };

            // Clears the log left by an earlier run, such as one that failed before the user went
            // back and started again.
            this.progressControl.ClearLog();

            this.PerformUpdateUI(null);

            // The worker receives _ei as e.Argument; the progress page hides Next, so no second
            // start can be triggered from there while it runs.
            this.importBackgroundWorker.RunWorkerAsync(this._ei);

            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Builds a folder path under baseFolderPath named after the first segment of url, picking
        /// a name that does not exist yet; nothing is created here.
        /// </summary>
        private static string makeValidFolderName(string baseFolderPath, string url)
        {
            // Empty input gives an empty string instead of a path.
            if (string.IsNullOrEmpty(url))
                return string.Empty;

            // Leading and trailing slashes are removed before the first remaining '/' is searched
            // for below.
            url = url.Trim(new[] { '/' } );
            url = ProducerStringHelper.PrettyPrintUrl(url);

            // Keeps only the text before the first '/'; for example, a pretty-printed
            // example.com/docs becomes example.com.
            var i = url.IndexOf('/');
            if (i >= 0)
                url = url.Substring(0, i);

            var mainPath = ProducerStringHelper.MakeValidFolderName(url);

            var result = PathHelper.Combine(baseFolderPath, mainPath);
            // Tries the plain name first, then name-1 through name-9.
            if (!ZlpIOHelper.DirectoryExists(result))
                return result;

            for (var j = 1; j < 10; j++)
            {
                result = PathHelper.Combine(baseFolderPath, string.Format("{0}-{1}", mainPath, j));
                if (!ZlpIOHelper.DirectoryExists(result))
                    return result;
            }

            // When all ten names are taken, a GUID in N format (32 hex digits without hyphens) is
            // appended so the name is unique.
            result = PathHelper.Combine(baseFolderPath, string.Format("{0}-{1:N}", mainPath, Guid.NewGuid()));
            return result;
        }

        #endregion

        #region Properties

        public FileOrDirectoryInfo ProjectFileOrFolderPath
        {
            get
            {
                // Null before any result and after a download-only run, because no project is
                // imported then; callers read this after the dialog closes.
                return this._webProjectImportResult == null || this._webProjectImportResult.DownloadOnlyNoImport ?
                    null : this._webProjectImportResult.ProjectFileOrFolderPath;
            }
        }

        #endregion


        /// <summary>
        /// Runs on the worker thread and touches no controls; progress goes through ReportProgress.
        /// </summary>
        private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var ei = (ImportWorkerInformation)e.Argument;
            var websiteImportController = new WebsiteImportController(MainHost.Current);

            // Cleared first, so if Import throws the field stays null instead of keeping the
            // result of an earlier run.
            this._webProjectImportResult = null;
            // Cleanup is off. The importer polls CancellationPending through WantCancel, and each
            // progress message is sent with 0 percent and the text as user state.
            this._webProjectImportResult = websiteImportController.Import(
                new WebProjectImportInformation
                {
                    SourceUrl = ei.SourceUrl,
                    TempPath = ei.DownloadToFolderPath,
                    DownloadOnlyNoImport = ei.DownloadOnlyNoImport,
                    Cleanup = false,
                    WantCancel = o => this.importBackgroundWorker.CancellationPending ? CancelMode.Yes : CancelMode.No,
                    Progress = message => this.importBackgroundWorker.ReportProgress(0, message)
                });
        }


        private void createBackupBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; a user state that is not a string is logged as null.
            var message = e.UserState as string;
            this.progressControl.Log(message);
        }


        private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Three signs of cancelling are checked, since this handler never sets e.Cancel. A
            // cancel exception from the importer counts, and so does _closeOnCancel when Import
            // returned normally after the user confirmed cancelling.
            if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error) || this._closeOnCancel)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                if (e.Error != null)
                {
                    // The short message goes to the memo; the full exception is kept for the
                    // details button.
                    this._exception = e.Error;
                    this.errorTextMemoEdit.Text = e.Error.Message;
                    this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
                    this.PerformUpdateUI(null);
                }
                else
                {
                    this.wizardControl.SelectedTabPage = this.successWizardPage;
                    this.PerformUpdateUI(null);
                }
            }
        }


        /// <summary>
        /// Returns true only when a cancel was requested without waiting while the worker was still
        /// running. It returns false when the worker was idle or after waiting for it to finish.
        /// </summary>
        private bool checkStopImportBackgroundWorker(bool wait)
        {
            if (this.importBackgroundWorker.IsBusy)
            {
                this.importBackgroundWorker.CancelAsync();

                if (wait)
                {
                    // Polls every 200 ms and keeps processing messages, including the worker's
                    // completion callback, which runs on this thread.
                    while (this.importBackgroundWorker.IsBusy)
                    {
                        System.Threading.Thread.Sleep(200);
                        Application.DoEvents();
                    }

                    return false;
                }

                return true;
            }

            return false;
        }

        private void detailedErrorsButton_ItemClick(object sender, EventArgs e)
        {
            // Shows the full trace of the stored exception in a modal text window owned by this
            // form.
            string traceMessage = Logger.MakeTraceMessage(this._exception);
            using (var errorForm = new TextBoxForm(traceMessage, NorvoFen.Main.Properties.Resources.SR_ErrorMessage))
            {
                errorForm.ShowDialog(this);
            }
        }


        private void importSourceLocationTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Refreshes the buttons first, then shows the download options for web addresses only.
            this.PerformUpdateUI(null);


            var urlText = this.importSourceLocationTextEdit.Text.Trim();

            var valid = WwwHelper.IsValidEnteredWwwAddress(urlText);

            if (valid)
            {
                this.onlyDownloadCheckEdit.Visible = true;
                this.downloadToFolderTextEdit.Visible = true;
            }
            else
            {
                // For a local folder or invalid text, the options are hidden and reset, so
                // download-only cannot apply to a local source; clearing the check raises its
                // CheckedChanged refresh.
                this.onlyDownloadCheckEdit.Visible = false;
                this.onlyDownloadCheckEdit.Checked = false;
                this.downloadToFolderTextEdit.Visible = false;
                this.downloadToFolderTextEdit.Text = null;
            }
        }


        private void testLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marked handled so the control does not open the link itself; the link is opened by
            // Process.Start below.
            e.Handled = true;

            var urlText = this.importSourceLocationTextEdit.Text.Trim();

            // Opens the folder or the normalized address through the shell, choosing between them
            // as doImport does.
            System.Diagnostics.Process.Start(
                ProducerFileHelper.IsFilePath(urlText) && ZlpIOHelper.DirectoryExists(urlText)
                    ? urlText
                    : WwwHelper.MakeRealWwwAddress(urlText));
        }


        private void importFromLocalDirectory_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text raises EditValueChanged, which checks the folder and
                    // updates the options and the buttons.
                    this.importSourceLocationTextEdit.Text = fbd.SelectedPath;
                }
            }
        }


        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
            {
                // The question is asked only while no cancel is pending, and No is the default
                // answer.
                if (!this._closeOnCancel &&
                    MainHost.Current.MessageBoxShow(this, NorvoFen.Main.Properties.Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // When a cancel was issued to a running worker, the form stays open; the
                    // completion handler closes it once the worker stops.
                    if (this.checkStopImportBackgroundWorker(false))
                    {
                        this._closeOnCancel = true;
                        // None keeps the modal dialog open after the Cancel click.
                        this.DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    // Reached after answering No, or when a cancel is already pending; the dialog
                    // stays open either way.
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
            {
                // OK here lets FormClosing open a downloaded folder.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                throw new Exception();
            }

            // Refreshes the buttons, for example to disable Cancel once _closeOnCancel is set.
            this.PerformUpdateUI(null);
        }


        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
            {
                // The page is switched before the import starts, so the progress page is showing
                // when the first messages arrive.
                this.wizardControl.SelectedTabPage = this.progressWizardPage;
                this.doImport();
            }
        }


        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                // Returns to the welcome page with the input kept, so the user can change it and
                // start again.
                this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            }
        }


        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }


        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Refreshes while the old page is still selected; the Changed handler refreshes again
            // for the new page.
            this.PerformUpdateUI(null);
        }

        private void buttonAdvanced_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Re-applies the source-dependent visibility of the download options before the panel
            // appears.
            this.importSourceLocationTextEdit_EditValueChanged(null, null);

            // Once set, the advanced choices take effect in doImport and in the Next check for the
            // rest of the dialog.
            this._advancedPanelVisible = true;

            e.Handled = true;
            this.advancedPanel.Visible = true;
            this.buttonAdvanced.Visible = false;
            this.PerformUpdateUI(null);
        }

        private void onlyDownloadCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The check box affects both the download folder box and whether Next needs an
            // existing folder.
            this.PerformUpdateUI(null);
        }

        private void downloadToFolderTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each edit of the folder text re-checks whether the folder exists for the Next
            // button.
            this.PerformUpdateUI(null);
        }
    }
}
