namespace NorvoFen.Main.UI.Project.PublishingSettings
{
    partial class ConfigurePublishingSkinnedWizardForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurePublishingSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.wizardPageChooseProtocol = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspProtocolChooserDetailPageControl = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPProtocolChooserDetailPageControl();
            this.wizardPageConfigurationFTP1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsFTPPage = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsFtpPage();
            this.wizardPageConfigurationFTP2 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsFTPAdvancedPage1 = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedFTPPage1();
            this.wizardPageConfigurationFTP3 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsFTPAdvancedPage2 = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedFTPPage2();
            this.wizardPageConfigurationSFTP = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsSFTPAdvancedPage1 = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedSFTPPage1();
            this.wizardPageConfigurationFileCopy = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsFileCopyPage = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsFileCopyPage();
            this.wizardPageConfigurationExternalApplication = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsExternalPage = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsExternalPage();
            this.wizardPageConfigurationZPHosting = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionDetailsProducerHostingPage1 = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsProducerHostingPage();
            this.wizardPageConfigurationTest = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.wspConnectionTestPage = new NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionTestPage();
            this.wizardPageError = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.storeAnywayButton = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.wizardPageSuccess = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.wizardPageChooseProtocol.SuspendLayout();
            this.wizardPageConfigurationFTP1.SuspendLayout();
            this.wizardPageConfigurationFTP2.SuspendLayout();
            this.wizardPageConfigurationFTP3.SuspendLayout();
            this.wizardPageConfigurationSFTP.SuspendLayout();
            this.wizardPageConfigurationFileCopy.SuspendLayout();
            this.wizardPageConfigurationExternalApplication.SuspendLayout();
            this.wizardPageConfigurationZPHosting.SuspendLayout();
            this.wizardPageConfigurationTest.SuspendLayout();
            this.wizardPageError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.wizardPageSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.wizardPageChooseProtocol;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.wizardPageChooseProtocol,
            this.wizardPageConfigurationFTP1,
            this.wizardPageConfigurationFTP2,
            this.wizardPageConfigurationFTP3,
            this.wizardPageConfigurationSFTP,
            this.wizardPageConfigurationFileCopy,
            this.wizardPageConfigurationExternalApplication,
            this.wizardPageConfigurationZPHosting,
            this.wizardPageConfigurationTest,
            this.wizardPageError,
            this.wizardPageSuccess});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
            // 
            // wizardPageChooseProtocol
            // 
            this.wizardPageChooseProtocol.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageChooseProtocol.Appearance.PageClient.BackColor")));
            this.wizardPageChooseProtocol.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageChooseProtocol.Controls.Add(this.wspProtocolChooserDetailPageControl);
            resources.ApplyResources(this.wizardPageChooseProtocol, "wizardPageChooseProtocol");
            this.wizardPageChooseProtocol.Name = "wizardPageChooseProtocol";
            // 
            // wspProtocolChooserDetailPageControl
            // 
            this.wspProtocolChooserDetailPageControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspProtocolChooserDetailPageControl.Appearance.BackColor")));
            this.wspProtocolChooserDetailPageControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspProtocolChooserDetailPageControl.Appearance.Font")));
            this.wspProtocolChooserDetailPageControl.Appearance.Options.UseBackColor = true;
            this.wspProtocolChooserDetailPageControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspProtocolChooserDetailPageControl, "wspProtocolChooserDetailPageControl");
            this.wspProtocolChooserDetailPageControl.Name = "wspProtocolChooserDetailPageControl";
            // 
            // wizardPageConfigurationFTP1
            // 
            this.wizardPageConfigurationFTP1.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationFTP1.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationFTP1.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationFTP1.Controls.Add(this.wspConnectionDetailsFTPPage);
            resources.ApplyResources(this.wizardPageConfigurationFTP1, "wizardPageConfigurationFTP1");
            this.wizardPageConfigurationFTP1.Name = "wizardPageConfigurationFTP1";
            // 
            // wspConnectionDetailsFTPPage
            // 
            this.wspConnectionDetailsFTPPage.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsFTPPage.Appearance.BackColor")));
            this.wspConnectionDetailsFTPPage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsFTPPage.Appearance.Font")));
            this.wspConnectionDetailsFTPPage.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsFTPPage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsFTPPage, "wspConnectionDetailsFTPPage");
            this.wspConnectionDetailsFTPPage.Name = "wspConnectionDetailsFTPPage";
            // 
            // wizardPageConfigurationFTP2
            // 
            this.wizardPageConfigurationFTP2.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationFTP2.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationFTP2.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationFTP2.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage1);
            resources.ApplyResources(this.wizardPageConfigurationFTP2, "wizardPageConfigurationFTP2");
            this.wizardPageConfigurationFTP2.Name = "wizardPageConfigurationFTP2";
            // 
            // wspConnectionDetailsFTPAdvancedPage1
            // 
            this.wspConnectionDetailsFTPAdvancedPage1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsFTPAdvancedPage1.Appearance.BackColor")));
            this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsFTPAdvancedPage1.Appearance.Font")));
            this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsFTPAdvancedPage1, "wspConnectionDetailsFTPAdvancedPage1");
            this.wspConnectionDetailsFTPAdvancedPage1.Name = "wspConnectionDetailsFTPAdvancedPage1";
            // 
            // wizardPageConfigurationFTP3
            // 
            this.wizardPageConfigurationFTP3.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationFTP3.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationFTP3.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationFTP3.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage2);
            resources.ApplyResources(this.wizardPageConfigurationFTP3, "wizardPageConfigurationFTP3");
            this.wizardPageConfigurationFTP3.Name = "wizardPageConfigurationFTP3";
            // 
            // wspConnectionDetailsFTPAdvancedPage2
            // 
            this.wspConnectionDetailsFTPAdvancedPage2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsFTPAdvancedPage2.Appearance.BackColor")));
            this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsFTPAdvancedPage2.Appearance.Font")));
            this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsFTPAdvancedPage2, "wspConnectionDetailsFTPAdvancedPage2");
            this.wspConnectionDetailsFTPAdvancedPage2.Name = "wspConnectionDetailsFTPAdvancedPage2";
            // 
            // wizardPageConfigurationSFTP
            // 
            this.wizardPageConfigurationSFTP.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationSFTP.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationSFTP.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationSFTP.Controls.Add(this.wspConnectionDetailsSFTPAdvancedPage1);
            resources.ApplyResources(this.wizardPageConfigurationSFTP, "wizardPageConfigurationSFTP");
            this.wizardPageConfigurationSFTP.Name = "wizardPageConfigurationSFTP";
            // 
            // wspConnectionDetailsSFTPAdvancedPage1
            // 
            this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsSFTPAdvancedPage1.Appearance.BackColor")));
            this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsSFTPAdvancedPage1.Appearance.Font")));
            this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsSFTPAdvancedPage1, "wspConnectionDetailsSFTPAdvancedPage1");
            this.wspConnectionDetailsSFTPAdvancedPage1.Name = "wspConnectionDetailsSFTPAdvancedPage1";
            // 
            // wizardPageConfigurationFileCopy
            // 
            this.wizardPageConfigurationFileCopy.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationFileCopy.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationFileCopy.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationFileCopy.Controls.Add(this.wspConnectionDetailsFileCopyPage);
            resources.ApplyResources(this.wizardPageConfigurationFileCopy, "wizardPageConfigurationFileCopy");
            this.wizardPageConfigurationFileCopy.Name = "wizardPageConfigurationFileCopy";
            // 
            // wspConnectionDetailsFileCopyPage
            // 
            this.wspConnectionDetailsFileCopyPage.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsFileCopyPage.Appearance.BackColor")));
            this.wspConnectionDetailsFileCopyPage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsFileCopyPage.Appearance.Font")));
            this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsFileCopyPage, "wspConnectionDetailsFileCopyPage");
            this.wspConnectionDetailsFileCopyPage.Name = "wspConnectionDetailsFileCopyPage";
            // 
            // wizardPageConfigurationExternalApplication
            // 
            this.wizardPageConfigurationExternalApplication.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationExternalApplication.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationExternalApplication.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationExternalApplication.Controls.Add(this.wspConnectionDetailsExternalPage);
            resources.ApplyResources(this.wizardPageConfigurationExternalApplication, "wizardPageConfigurationExternalApplication");
            this.wizardPageConfigurationExternalApplication.Name = "wizardPageConfigurationExternalApplication";
            // 
            // wspConnectionDetailsExternalPage
            // 
            this.wspConnectionDetailsExternalPage.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsExternalPage.Appearance.BackColor")));
            this.wspConnectionDetailsExternalPage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsExternalPage.Appearance.Font")));
            this.wspConnectionDetailsExternalPage.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsExternalPage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsExternalPage, "wspConnectionDetailsExternalPage");
            this.wspConnectionDetailsExternalPage.Name = "wspConnectionDetailsExternalPage";
            // 
            // wizardPageConfigurationZPHosting
            // 
            this.wizardPageConfigurationZPHosting.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationZPHosting.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationZPHosting.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationZPHosting.Controls.Add(this.wspConnectionDetailsProducerHostingPage1);
            resources.ApplyResources(this.wizardPageConfigurationZPHosting, "wizardPageConfigurationZPHosting");
            this.wizardPageConfigurationZPHosting.Name = "wizardPageConfigurationZPHosting";
            // 
            // wspConnectionDetailsProducerHostingPage1
            // 
            this.wspConnectionDetailsProducerHostingPage1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionDetailsProducerHostingPage1.Appearance.BackColor")));
            this.wspConnectionDetailsProducerHostingPage1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionDetailsProducerHostingPage1.Appearance.Font")));
            this.wspConnectionDetailsProducerHostingPage1.Appearance.Options.UseBackColor = true;
            this.wspConnectionDetailsProducerHostingPage1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionDetailsProducerHostingPage1, "wspConnectionDetailsProducerHostingPage1");
            this.wspConnectionDetailsProducerHostingPage1.Name = "wspConnectionDetailsProducerHostingPage1";
            // 
            // wizardPageConfigurationTest
            // 
            this.wizardPageConfigurationTest.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageConfigurationTest.Appearance.PageClient.BackColor")));
            this.wizardPageConfigurationTest.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageConfigurationTest.Controls.Add(this.wspConnectionTestPage);
            resources.ApplyResources(this.wizardPageConfigurationTest, "wizardPageConfigurationTest");
            this.wizardPageConfigurationTest.Name = "wizardPageConfigurationTest";
            // 
            // wspConnectionTestPage
            // 
            this.wspConnectionTestPage.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wspConnectionTestPage.Appearance.BackColor")));
            this.wspConnectionTestPage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wspConnectionTestPage.Appearance.Font")));
            this.wspConnectionTestPage.Appearance.Options.UseBackColor = true;
            this.wspConnectionTestPage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.wspConnectionTestPage, "wspConnectionTestPage");
            this.wspConnectionTestPage.Name = "wspConnectionTestPage";
            // 
            // wizardPageError
            // 
            this.wizardPageError.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageError.Appearance.PageClient.BackColor")));
            this.wizardPageError.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageError.Controls.Add(this.storeAnywayButton);
            this.wizardPageError.Controls.Add(this.mySimpleButton1);
            this.wizardPageError.Controls.Add(this.errorTextMemoEdit);
            resources.ApplyResources(this.wizardPageError, "wizardPageError");
            this.wizardPageError.Name = "wizardPageError";
            // 
            // storeAnywayButton
            // 
            resources.ApplyResources(this.storeAnywayButton, "storeAnywayButton");
            this.storeAnywayButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("storeAnywayButton.Appearance.Font")));
            this.storeAnywayButton.Appearance.Options.UseFont = true;
            this.storeAnywayButton.Name = "storeAnywayButton";
            this.storeAnywayButton.WantDrawFocusRectangle = true;
            this.storeAnywayButton.Click += new System.EventHandler(this.storeAnywayButton_Click);
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // wizardPageSuccess
            // 
            this.wizardPageSuccess.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageSuccess.Appearance.PageClient.BackColor")));
            this.wizardPageSuccess.Appearance.PageClient.Options.UseBackColor = true;
            this.wizardPageSuccess.Controls.Add(this.pictureBox3);
            this.wizardPageSuccess.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.wizardPageSuccess, "wizardPageSuccess");
            this.wizardPageSuccess.Name = "wizardPageSuccess";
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
            // ConfigurePublishingSkinnedWizardForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ConfigurePublishingSkinnedWizardForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurePublishingSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurePublishingWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigurePublishingWizardForm_Load);
            this.Shown += new System.EventHandler(this.ConfigurePublishingSkinnedWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.wizardPageChooseProtocol.ResumeLayout(false);
            this.wizardPageConfigurationFTP1.ResumeLayout(false);
            this.wizardPageConfigurationFTP2.ResumeLayout(false);
            this.wizardPageConfigurationFTP3.ResumeLayout(false);
            this.wizardPageConfigurationSFTP.ResumeLayout(false);
            this.wizardPageConfigurationFileCopy.ResumeLayout(false);
            this.wizardPageConfigurationExternalApplication.ResumeLayout(false);
            this.wizardPageConfigurationZPHosting.ResumeLayout(false);
            this.wizardPageConfigurationTest.ResumeLayout(false);
            this.wizardPageError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.wizardPageSuccess.ResumeLayout(false);
            this.wizardPageSuccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageChooseProtocol;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationFTP1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationTest;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageError;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageSuccess;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPProtocolChooserDetailPageControl wspProtocolChooserDetailPageControl;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsFtpPage wspConnectionDetailsFTPPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationFTP2;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationFTP3;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationSFTP;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationExternalApplication;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationFileCopy;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedFTPPage1 wspConnectionDetailsFTPAdvancedPage1;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedFTPPage2 wspConnectionDetailsFTPAdvancedPage2;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedSFTPPage1 wspConnectionDetailsSFTPAdvancedPage1;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsFileCopyPage wspConnectionDetailsFileCopyPage;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsExternalPage wspConnectionDetailsExternalPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageConfigurationZPHosting;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsProducerHostingPage wspConnectionDetailsProducerHostingPage1;
        private NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionTestPage wspConnectionTestPage;
        private SolsaRel.Skinning.CustomButton.MySimpleButton storeAnywayButton;
    }
}
