/*
 * Drives a DevExpress wizard that adds, edits or deletes one publishing server entry in the
 * current web project's settings. Forward page moves are caught in SelectedPageChanging and routed
 * through staged next-page methods, which look at the wizard mode, the working server's protocol,
 * the detail pages' options and their test flags. Every protocol detail page edits the same cloned
 * server object, and copies its controls into it only when the user moves forward. On finish the
 * clone is copied back into the persistent object, which is added to or replaced in the settings,
 * and the settings are stored before the dialog closes with OK.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

#endregion

namespace NorvoFen.Main.UI.Project.PublishingSettings
{
	/// <summary>
	/// Wizard to use for setting up web settings like WWW server and FTP connections.
	/// </summary>
	public class WebSettingsPublishingWizardForm : NorvoFen.RuntimeGui.BaseControls.DevExpressXtraFormBase
    {
        #region "Enumerations"

		/// <summary>
		/// Chosen on the welcome page by the three radio buttons and read by the page-routing code;
		/// None is the starting value and makes the welcome stage throw if no radio button is
		/// checked.
		/// </summary>
		public enum WSPWizardMode
		{
			None,
			Edit,
			AddNew,
			Delete
		}

	    #endregion

        #region Class Members

		/// <summary>
		/// Raised when UI was updated.
		/// </summary>
	    public event EventHandler UIUpdated;

	    /// <summary>
	    /// Working copy that the detail pages edit; it is a clone of the persistent object, so a
	    /// cancelled wizard leaves the project's server untouched. It is null until a mode is
	    /// chosen, and many members dereference it without a check.
	    /// </summary>
	    private NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer _currentConfiguredWebPublishingServer;
	    /// <summary>
	    /// Object that is really held in (or added to) the project settings; it only receives the
	    /// clone's values in StoreObjectAndExit.
	    /// </summary>
	    private NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer _currentConfiguredWebPublishingServerPersistent;

	    private WSPWizardMode _wizardMode;
	    /// <summary>
	    /// Set true by Next and false by Previous. Because PreviousButtonCausesValidation is on,
	    /// page validation also runs when going back, and this flag makes the page handlers skip
	    /// both checking and copying in that case.
	    /// </summary>
	    private bool _validationEnabled;
	    /// <summary>
	    /// ID of the primary server when the form loaded, or 0 when there was none;
	    /// StoreObjectAndExit compares against it to tell whether the primary server changed.
	    /// </summary>
	    private int _initialPublishingServerID;

	    #endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraWizard.WizardControl wizardPublishingConfiguration;
		private DevExpress.XtraWizard.WelcomeWizardPage wizardPageWelcome;
		private DevExpress.XtraWizard.WizardPage wizardPageConfigurationChooser;
		private DevExpress.XtraWizard.CompletionWizardPage wizardPageSuccess;
		private DevExpress.XtraEditors.CheckEdit checkEditEditExistingConfiguration;
		private DevExpress.XtraEditors.CheckEdit checkEditDeleteConfiguration;
		private DevExpress.XtraEditors.CheckEdit checkEditCreateNewConfiguration;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DevExpress.XtraEditors.LabelControl labelFinishtext;
		private DevExpress.XtraWizard.WizardPage wizardPageChooseProtocol;
		private DevExpress.XtraWizard.WizardPage wizardPageMainConfigurationFTP;
		private DevExpress.XtraWizard.WizardPage wizardPageAdvancedConfigurationFTP1;
		private DevExpress.XtraWizard.WizardPage wizardPageRecommendTest;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.CheckEdit checkEditTestConfiguration;
		private DevExpress.XtraWizard.WizardPage wizardPageConfigurationTest;
		private DevExpress.XtraWizard.WizardPage wizardPageAddNewConfiguration;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.CheckEdit checkEditProtocolUseOther;
		private DevExpress.XtraEditors.CheckEdit checkEditProtocolUseFTP;
		private WSPConfigurationChooserPageControl wspConfigurationChooserPageControl;
		private WSPProtocolChooserDetailPageControl wspProtocolChooserDetailPageControl;
		private WSPConnectionDetailsFtpPage wspConnectionDetailsFTPPage;
		private WSPConnectionDetailsAdvancedFTPPage1 wspConnectionDetailsFTPAdvancedPage1;
		private WSPConnectionTestPage wspConnectionTestPage;
		private DevExpress.XtraWizard.CompletionWizardPage wizardPageError;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.CheckEdit checkEditGoBackToConfiguration;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraWizard.WizardPage wizardPageAdvancedConfigurationFTP2;
		private WSPConnectionDetailsAdvancedFTPPage2 wspConnectionDetailsFTPAdvancedPage2;
		private DevExpress.XtraWizard.WizardPage wizardPageAdvancedConfigurationSFTP1;
		private WSPConnectionDetailsAdvancedSFTPPage1 wspConnectionDetailsSFTPAdvancedPage1;
		private DevExpress.XtraWizard.WizardPage wizardPageMainConfigurationFileCopy;
		private WSPConnectionDetailsFileCopyPage wspConnectionDetailsFileCopyPage;
		private DevExpress.XtraWizard.WizardPage wizardPageMainConfigurationExternalEngine;
		private WSPConnectionDetailsExternalPage wspConnectionDetailsExternalPage;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraWizard.WizardPage wizardPageMainConfigurationProducerHosting;
		private WSPConnectionDetailsProducerHostingPage wspConnectionDetailsProducerHostingPage1;

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds all fifteen pages and wires the wizard events. The order in Pages is only the
		/// designer order: forward moves are rerouted in SelectedPageChanging, and Stacked
		/// navigation makes Back return through the pages actually visited.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingsPublishingWizardForm));
			this.wizardPublishingConfiguration = new DevExpress.XtraWizard.WizardControl();
			this.wizardPageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.checkEditDeleteConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditCreateNewConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditEditExistingConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.wizardPageConfigurationChooser = new DevExpress.XtraWizard.WizardPage();
			this.wspConfigurationChooserPageControl = new WSPConfigurationChooserPageControl();
			this.wizardPageSuccess = new DevExpress.XtraWizard.CompletionWizardPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelFinishtext = new DevExpress.XtraEditors.LabelControl();
			this.wizardPageChooseProtocol = new DevExpress.XtraWizard.WizardPage();
			this.wspProtocolChooserDetailPageControl = new WSPProtocolChooserDetailPageControl();
			this.wizardPageMainConfigurationFTP = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsFTPPage = new WSPConnectionDetailsFtpPage();
			this.wizardPageAdvancedConfigurationFTP1 = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsFTPAdvancedPage1 = new WSPConnectionDetailsAdvancedFTPPage1();
			this.wizardPageRecommendTest = new DevExpress.XtraWizard.WizardPage();
			this.checkEditTestConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.wizardPageConfigurationTest = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionTestPage = new WSPConnectionTestPage();
			this.wizardPageAddNewConfiguration = new DevExpress.XtraWizard.WizardPage();
			this.checkEditProtocolUseOther = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditProtocolUseFTP = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.wizardPageError = new DevExpress.XtraWizard.CompletionWizardPage();
			this.checkEditGoBackToConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.wizardPageAdvancedConfigurationFTP2 = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsFTPAdvancedPage2 = new WSPConnectionDetailsAdvancedFTPPage2();
			this.wizardPageAdvancedConfigurationSFTP1 = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsSFTPAdvancedPage1 = new WSPConnectionDetailsAdvancedSFTPPage1();
			this.wizardPageMainConfigurationFileCopy = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsFileCopyPage = new WSPConnectionDetailsFileCopyPage();
			this.wizardPageMainConfigurationExternalEngine = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsExternalPage = new WSPConnectionDetailsExternalPage();
			this.wizardPageMainConfigurationProducerHosting = new DevExpress.XtraWizard.WizardPage();
			this.wspConnectionDetailsProducerHostingPage1 = new WSPConnectionDetailsProducerHostingPage();
			((System.ComponentModel.ISupportInitialize)(this.wizardPublishingConfiguration)).BeginInit();
			this.wizardPublishingConfiguration.SuspendLayout();
			this.wizardPageWelcome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteConfiguration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCreateNewConfiguration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEditExistingConfiguration.Properties)).BeginInit();
			this.wizardPageConfigurationChooser.SuspendLayout();
			this.wizardPageSuccess.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.wizardPageChooseProtocol.SuspendLayout();
			this.wizardPageMainConfigurationFTP.SuspendLayout();
			this.wizardPageAdvancedConfigurationFTP1.SuspendLayout();
			this.wizardPageRecommendTest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditTestConfiguration.Properties)).BeginInit();
			this.wizardPageConfigurationTest.SuspendLayout();
			this.wizardPageAddNewConfiguration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolUseOther.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolUseFTP.Properties)).BeginInit();
			this.wizardPageError.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGoBackToConfiguration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.wizardPageAdvancedConfigurationFTP2.SuspendLayout();
			this.wizardPageAdvancedConfigurationSFTP1.SuspendLayout();
			this.wizardPageMainConfigurationFileCopy.SuspendLayout();
			this.wizardPageMainConfigurationExternalEngine.SuspendLayout();
			this.wizardPageMainConfigurationProducerHosting.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardPublishingConfiguration
			// 
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageWelcome);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageConfigurationChooser);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageSuccess);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageChooseProtocol);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageMainConfigurationFTP);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageAdvancedConfigurationFTP1);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageRecommendTest);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageConfigurationTest);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageAddNewConfiguration);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageError);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageAdvancedConfigurationFTP2);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageAdvancedConfigurationSFTP1);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageMainConfigurationFileCopy);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageMainConfigurationExternalEngine);
			this.wizardPublishingConfiguration.Controls.Add(this.wizardPageMainConfigurationProducerHosting);
			resources.ApplyResources(this.wizardPublishingConfiguration, "wizardPublishingConfiguration");
			this.wizardPublishingConfiguration.Name = "wizardPublishingConfiguration";
			this.wizardPublishingConfiguration.NavigationMode = DevExpress.XtraWizard.NavigationMode.Stacked;
			this.wizardPublishingConfiguration.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				this.wizardPageWelcome,
				this.wizardPageConfigurationChooser,
				this.wizardPageAddNewConfiguration,
				this.wizardPageChooseProtocol,
				this.wizardPageMainConfigurationFTP,
				this.wizardPageMainConfigurationFileCopy,
				this.wizardPageMainConfigurationExternalEngine,
				this.wizardPageAdvancedConfigurationFTP1,
				this.wizardPageAdvancedConfigurationFTP2,
				this.wizardPageAdvancedConfigurationSFTP1,
				this.wizardPageMainConfigurationProducerHosting,
				this.wizardPageRecommendTest,
				this.wizardPageConfigurationTest,
				this.wizardPageError,
				this.wizardPageSuccess});
			this.wizardPublishingConfiguration.PreviousButtonCausesValidation = true;
			this.wizardPublishingConfiguration.UseCancelButton = false;
			this.wizardPublishingConfiguration.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardPublishingConfiguration.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardPublishingConfiguration_PrevClick);
			this.wizardPublishingConfiguration.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardPublishingConfiguration_SelectedPageChanging);
			this.wizardPublishingConfiguration.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardPublishingConfiguration_SelectedPageChanged);
			this.wizardPublishingConfiguration.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardPublishingConfiguration_FinishClick);
			this.wizardPublishingConfiguration.HelpClick += new DevExpress.XtraWizard.WizardButtonClickEventHandler(this.wizardPublishingConfiguration_HelpClick);
			this.wizardPublishingConfiguration.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardPublishingConfiguration_NextClick);
			this.wizardPublishingConfiguration.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardPublishingConfiguration_CancelClick);
			// 
			// wizardPageWelcome
			// 
			this.wizardPageWelcome.Controls.Add(this.labelControl3);
			this.wizardPageWelcome.Controls.Add(this.checkEditDeleteConfiguration);
			this.wizardPageWelcome.Controls.Add(this.checkEditCreateNewConfiguration);
			this.wizardPageWelcome.Controls.Add(this.checkEditEditExistingConfiguration);
			this.wizardPageWelcome.Name = "wizardPageWelcome";
			resources.ApplyResources(this.wizardPageWelcome, "wizardPageWelcome");
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// checkEditDeleteConfiguration
			// 
			resources.ApplyResources(this.checkEditDeleteConfiguration, "checkEditDeleteConfiguration");
			this.checkEditDeleteConfiguration.Name = "checkEditDeleteConfiguration";
			this.checkEditDeleteConfiguration.Properties.AutoWidth = true;
			this.checkEditDeleteConfiguration.Properties.Caption = resources.GetString("checkEditDeleteConfiguration.Properties.Caption");
			this.checkEditDeleteConfiguration.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditDeleteConfiguration.Properties.RadioGroupIndex = 0;
			this.checkEditDeleteConfiguration.TabStop = false;
			// 
			// checkEditCreateNewConfiguration
			// 
			resources.ApplyResources(this.checkEditCreateNewConfiguration, "checkEditCreateNewConfiguration");
			this.checkEditCreateNewConfiguration.Name = "checkEditCreateNewConfiguration";
			this.checkEditCreateNewConfiguration.Properties.AutoWidth = true;
			this.checkEditCreateNewConfiguration.Properties.Caption = resources.GetString("checkEditCreateNewConfiguration.Properties.Caption");
			this.checkEditCreateNewConfiguration.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditCreateNewConfiguration.Properties.RadioGroupIndex = 0;
			this.checkEditCreateNewConfiguration.TabStop = false;
			// 
			// checkEditEditExistingConfiguration
			// 
			resources.ApplyResources(this.checkEditEditExistingConfiguration, "checkEditEditExistingConfiguration");
			this.checkEditEditExistingConfiguration.Name = "checkEditEditExistingConfiguration";
			this.checkEditEditExistingConfiguration.Properties.AutoWidth = true;
			this.checkEditEditExistingConfiguration.Properties.Caption = resources.GetString("checkEditEditExistingConfiguration.Properties.Caption");
			this.checkEditEditExistingConfiguration.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditEditExistingConfiguration.Properties.RadioGroupIndex = 0;
			// 
			// wizardPageConfigurationChooser
			// 
			this.wizardPageConfigurationChooser.Controls.Add(this.wspConfigurationChooserPageControl);
			this.wizardPageConfigurationChooser.Name = "wizardPageConfigurationChooser";
			resources.ApplyResources(this.wizardPageConfigurationChooser, "wizardPageConfigurationChooser");
			// 
			// wspConfigurationChooserPageControl
			// 
			this.wspConfigurationChooserPageControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConfigurationChooserPageControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConfigurationChooserPageControl, "wspConfigurationChooserPageControl");
			this.wspConfigurationChooserPageControl.Name = "wspConfigurationChooserPageControl";
			this.wspConfigurationChooserPageControl.WizardMode = WebSettingsPublishingWizardForm.WSPWizardMode.None;
			// 
			// wizardPageSuccess
			// 
			this.wizardPageSuccess.AllowBack = false;
			this.wizardPageSuccess.AllowCancel = false;
			this.wizardPageSuccess.Controls.Add(this.pictureBox2);
			this.wizardPageSuccess.Controls.Add(this.labelFinishtext);
			this.wizardPageSuccess.Name = "wizardPageSuccess";
			resources.ApplyResources(this.wizardPageSuccess, "wizardPageSuccess");
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// labelFinishtext
			// 
			resources.ApplyResources(this.labelFinishtext, "labelFinishtext");
			this.labelFinishtext.Appearance.Options.UseTextOptions = true;
			this.labelFinishtext.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelFinishtext.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelFinishtext.Name = "labelFinishtext";
			// 
			// wizardPageChooseProtocol
			// 
			this.wizardPageChooseProtocol.Controls.Add(this.wspProtocolChooserDetailPageControl);
			this.wizardPageChooseProtocol.Name = "wizardPageChooseProtocol";
			resources.ApplyResources(this.wizardPageChooseProtocol, "wizardPageChooseProtocol");
			this.wizardPageChooseProtocol.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageChooseProtocol_PageValidating);
			// 
			// wspProtocolChooserDetailPageControl
			// 
			this.wspProtocolChooserDetailPageControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspProtocolChooserDetailPageControl.Appearance.Options.UseBackColor = true;
			this.wspProtocolChooserDetailPageControl.CurrentWebPublishingServer = null;
			resources.ApplyResources(this.wspProtocolChooserDetailPageControl, "wspProtocolChooserDetailPageControl");
			this.wspProtocolChooserDetailPageControl.Name = "wspProtocolChooserDetailPageControl";
			this.wspProtocolChooserDetailPageControl.WizardMode = WebSettingsPublishingWizardForm.WSPWizardMode.None;
			// 
			// wizardPageMainConfigurationFTP
			// 
			this.wizardPageMainConfigurationFTP.Controls.Add(this.wspConnectionDetailsFTPPage);
			this.wizardPageMainConfigurationFTP.Name = "wizardPageMainConfigurationFTP";
			resources.ApplyResources(this.wizardPageMainConfigurationFTP, "wizardPageMainConfigurationFTP");
			this.wizardPageMainConfigurationFTP.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageMainConfigurationFTP_PageValidating);
			// 
			// wspConnectionDetailsFTPPage
			// 
			this.wspConnectionDetailsFTPPage.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsFTPPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsFTPPage.ConfigureAdvancedOptions = false;
			resources.ApplyResources(this.wspConnectionDetailsFTPPage, "wspConnectionDetailsFTPPage");
			this.wspConnectionDetailsFTPPage.Name = "wspConnectionDetailsFTPPage";
			this.wspConnectionDetailsFTPPage.PublishingServer = null;
			this.wspConnectionDetailsFTPPage.TestFailed = false;
			// 
			// wizardPageAdvancedConfigurationFTP1
			// 
			this.wizardPageAdvancedConfigurationFTP1.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage1);
			this.wizardPageAdvancedConfigurationFTP1.Name = "wizardPageAdvancedConfigurationFTP1";
			resources.ApplyResources(this.wizardPageAdvancedConfigurationFTP1, "wizardPageAdvancedConfigurationFTP1");
			this.wizardPageAdvancedConfigurationFTP1.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageAdvancedConfigurationFTP1_PageValidating);
			// 
			// wspConnectionDetailsFTPAdvancedPage1
			// 
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsFTPAdvancedPage1, "wspConnectionDetailsFTPAdvancedPage1");
			this.wspConnectionDetailsFTPAdvancedPage1.Name = "wspConnectionDetailsFTPAdvancedPage1";
			this.wspConnectionDetailsFTPAdvancedPage1.PublishingServer = null;
			this.wspConnectionDetailsFTPAdvancedPage1.TestFailed = false;
			// 
			// wizardPageRecommendTest
			// 
			this.wizardPageRecommendTest.Controls.Add(this.checkEditTestConfiguration);
			this.wizardPageRecommendTest.Controls.Add(this.labelControl8);
			this.wizardPageRecommendTest.Name = "wizardPageRecommendTest";
			resources.ApplyResources(this.wizardPageRecommendTest, "wizardPageRecommendTest");
			// 
			// checkEditTestConfiguration
			// 
			resources.ApplyResources(this.checkEditTestConfiguration, "checkEditTestConfiguration");
			this.checkEditTestConfiguration.Name = "checkEditTestConfiguration";
			this.checkEditTestConfiguration.Properties.AutoWidth = true;
			this.checkEditTestConfiguration.Properties.Caption = resources.GetString("checkEditTestConfiguration.Properties.Caption");
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Appearance.Options.UseTextOptions = true;
			this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl8.Name = "labelControl8";
			// 
			// wizardPageConfigurationTest
			// 
			this.wizardPageConfigurationTest.Controls.Add(this.wspConnectionTestPage);
			this.wizardPageConfigurationTest.Name = "wizardPageConfigurationTest";
			resources.ApplyResources(this.wizardPageConfigurationTest, "wizardPageConfigurationTest");
			// 
			// wspConnectionTestPage
			// 
			this.wspConnectionTestPage.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionTestPage.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionTestPage, "wspConnectionTestPage");
			this.wspConnectionTestPage.Name = "wspConnectionTestPage";
			this.wspConnectionTestPage.TestFailed = false;
			// 
			// wizardPageAddNewConfiguration
			// 
			this.wizardPageAddNewConfiguration.Controls.Add(this.checkEditProtocolUseOther);
			this.wizardPageAddNewConfiguration.Controls.Add(this.checkEditProtocolUseFTP);
			this.wizardPageAddNewConfiguration.Controls.Add(this.labelControl17);
			this.wizardPageAddNewConfiguration.Name = "wizardPageAddNewConfiguration";
			resources.ApplyResources(this.wizardPageAddNewConfiguration, "wizardPageAddNewConfiguration");
			// 
			// checkEditProtocolUseOther
			// 
			resources.ApplyResources(this.checkEditProtocolUseOther, "checkEditProtocolUseOther");
			this.checkEditProtocolUseOther.Name = "checkEditProtocolUseOther";
			this.checkEditProtocolUseOther.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.checkEditProtocolUseOther.Properties.Appearance.Options.UseFont = true;
			this.checkEditProtocolUseOther.Properties.AutoWidth = true;
			this.checkEditProtocolUseOther.Properties.Caption = resources.GetString("checkEditProtocolUseOther.Properties.Caption");
			this.checkEditProtocolUseOther.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditProtocolUseOther.Properties.RadioGroupIndex = 2;
			this.checkEditProtocolUseOther.TabStop = false;
			// 
			// checkEditProtocolUseFTP
			// 
			resources.ApplyResources(this.checkEditProtocolUseFTP, "checkEditProtocolUseFTP");
			this.checkEditProtocolUseFTP.Name = "checkEditProtocolUseFTP";
			this.checkEditProtocolUseFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.checkEditProtocolUseFTP.Properties.Appearance.Options.UseFont = true;
			this.checkEditProtocolUseFTP.Properties.AutoWidth = true;
			this.checkEditProtocolUseFTP.Properties.Caption = resources.GetString("checkEditProtocolUseFTP.Properties.Caption");
			this.checkEditProtocolUseFTP.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditProtocolUseFTP.Properties.RadioGroupIndex = 2;
			// 
			// labelControl17
			// 
			resources.ApplyResources(this.labelControl17, "labelControl17");
			this.labelControl17.Appearance.Options.UseTextOptions = true;
			this.labelControl17.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl17.Name = "labelControl17";
			// 
			// wizardPageError
			// 
			this.wizardPageError.Controls.Add(this.checkEditGoBackToConfiguration);
			this.wizardPageError.Controls.Add(this.labelControl2);
			this.wizardPageError.Controls.Add(this.labelControl1);
			this.wizardPageError.Controls.Add(this.pictureBox1);
			this.wizardPageError.Name = "wizardPageError";
			resources.ApplyResources(this.wizardPageError, "wizardPageError");
			// 
			// checkEditGoBackToConfiguration
			// 
			resources.ApplyResources(this.checkEditGoBackToConfiguration, "checkEditGoBackToConfiguration");
			this.checkEditGoBackToConfiguration.Name = "checkEditGoBackToConfiguration";
			this.checkEditGoBackToConfiguration.Properties.AutoWidth = true;
			this.checkEditGoBackToConfiguration.Properties.Caption = resources.GetString("checkEditGoBackToConfiguration.Properties.Caption");
			this.checkEditGoBackToConfiguration.CheckedChanged += new System.EventHandler(this.checkEditGoBackToConfiguration_CheckedChanged);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.Name = "labelControl1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// wizardPageAdvancedConfigurationFTP2
			// 
			this.wizardPageAdvancedConfigurationFTP2.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage2);
			this.wizardPageAdvancedConfigurationFTP2.Name = "wizardPageAdvancedConfigurationFTP2";
			resources.ApplyResources(this.wizardPageAdvancedConfigurationFTP2, "wizardPageAdvancedConfigurationFTP2");
			this.wizardPageAdvancedConfigurationFTP2.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageAdvancedConfigurationFTP2_PageValidating);
			// 
			// wspConnectionDetailsFTPAdvancedPage2
			// 
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsFTPAdvancedPage2, "wspConnectionDetailsFTPAdvancedPage2");
			this.wspConnectionDetailsFTPAdvancedPage2.Name = "wspConnectionDetailsFTPAdvancedPage2";
			this.wspConnectionDetailsFTPAdvancedPage2.PublishingServer = null;
			this.wspConnectionDetailsFTPAdvancedPage2.TestFailed = false;
			// 
			// wizardPageAdvancedConfigurationSFTP1
			// 
			this.wizardPageAdvancedConfigurationSFTP1.Controls.Add(this.wspConnectionDetailsSFTPAdvancedPage1);
			this.wizardPageAdvancedConfigurationSFTP1.Name = "wizardPageAdvancedConfigurationSFTP1";
			resources.ApplyResources(this.wizardPageAdvancedConfigurationSFTP1, "wizardPageAdvancedConfigurationSFTP1");
			this.wizardPageAdvancedConfigurationSFTP1.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageAdvancedConfigurationSFTP1_PageValidating);
			// 
			// wspConnectionDetailsSFTPAdvancedPage1
			// 
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsSFTPAdvancedPage1, "wspConnectionDetailsSFTPAdvancedPage1");
			this.wspConnectionDetailsSFTPAdvancedPage1.Name = "wspConnectionDetailsSFTPAdvancedPage1";
			this.wspConnectionDetailsSFTPAdvancedPage1.PublishingServer = null;
			this.wspConnectionDetailsSFTPAdvancedPage1.TestFailed = false;
			// 
			// wizardPageMainConfigurationFileCopy
			// 
			this.wizardPageMainConfigurationFileCopy.Controls.Add(this.wspConnectionDetailsFileCopyPage);
			this.wizardPageMainConfigurationFileCopy.Name = "wizardPageMainConfigurationFileCopy";
			resources.ApplyResources(this.wizardPageMainConfigurationFileCopy, "wizardPageMainConfigurationFileCopy");
			this.wizardPageMainConfigurationFileCopy.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageMainConfigurationFileCopy_PageValidating);
			// 
			// wspConnectionDetailsFileCopyPage
			// 
			this.wspConnectionDetailsFileCopyPage.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsFileCopyPage, "wspConnectionDetailsFileCopyPage");
			this.wspConnectionDetailsFileCopyPage.Name = "wspConnectionDetailsFileCopyPage";
			this.wspConnectionDetailsFileCopyPage.PublishingServer = null;
			this.wspConnectionDetailsFileCopyPage.TestFailed = false;
			// 
			// wizardPageMainConfigurationExternalEngine
			// 
			this.wizardPageMainConfigurationExternalEngine.Controls.Add(this.wspConnectionDetailsExternalPage);
			this.wizardPageMainConfigurationExternalEngine.Name = "wizardPageMainConfigurationExternalEngine";
			resources.ApplyResources(this.wizardPageMainConfigurationExternalEngine, "wizardPageMainConfigurationExternalEngine");
			this.wizardPageMainConfigurationExternalEngine.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageMainConfigurationExternalEngine_PageValidating);
			// 
			// wspConnectionDetailsExternalPage
			// 
			this.wspConnectionDetailsExternalPage.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsExternalPage.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsExternalPage, "wspConnectionDetailsExternalPage");
			this.wspConnectionDetailsExternalPage.Name = "wspConnectionDetailsExternalPage";
			this.wspConnectionDetailsExternalPage.PublishingServer = null;
			this.wspConnectionDetailsExternalPage.TestFailed = false;
			// 
			// wizardPageMainConfigurationProducerHosting
			// 
			this.wizardPageMainConfigurationProducerHosting.Controls.Add(this.wspConnectionDetailsProducerHostingPage1);
			this.wizardPageMainConfigurationProducerHosting.Name = "wizardPageMainConfigurationProducerHosting";
			resources.ApplyResources(this.wizardPageMainConfigurationProducerHosting, "wizardPageMainConfigurationProducerHosting");
			this.wizardPageMainConfigurationProducerHosting.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageMainConfigurationProducerHosting_PageValidating);
			// 
			// wspConnectionDetailsProducerHostingPage1
			// 
			this.wspConnectionDetailsProducerHostingPage1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspConnectionDetailsProducerHostingPage1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.wspConnectionDetailsProducerHostingPage1, "wspConnectionDetailsProducerHostingPage1");
			this.wspConnectionDetailsProducerHostingPage1.Name = "wspConnectionDetailsProducerHostingPage1";
			this.wspConnectionDetailsProducerHostingPage1.PublishingServer = null;
			this.wspConnectionDetailsProducerHostingPage1.TestFailed = false;
			// 
			// WebSettingsPublishingWizardForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardPublishingConfiguration);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSettingsPublishingWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.WebSettingsPublishingWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardPublishingConfiguration)).EndInit();
			this.wizardPublishingConfiguration.ResumeLayout(false);
			this.wizardPageWelcome.ResumeLayout(false);
			this.wizardPageWelcome.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteConfiguration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCreateNewConfiguration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEditExistingConfiguration.Properties)).EndInit();
			this.wizardPageConfigurationChooser.ResumeLayout(false);
			this.wizardPageSuccess.ResumeLayout(false);
			this.wizardPageSuccess.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.wizardPageChooseProtocol.ResumeLayout(false);
			this.wizardPageMainConfigurationFTP.ResumeLayout(false);
			this.wizardPageAdvancedConfigurationFTP1.ResumeLayout(false);
			this.wizardPageRecommendTest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditTestConfiguration.Properties)).EndInit();
			this.wizardPageConfigurationTest.ResumeLayout(false);
			this.wizardPageAddNewConfiguration.ResumeLayout(false);
			this.wizardPageAddNewConfiguration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolUseOther.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolUseFTP.Properties)).EndInit();
			this.wizardPageError.ResumeLayout(false);
			this.wizardPageError.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGoBackToConfiguration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.wizardPageAdvancedConfigurationFTP2.ResumeLayout(false);
			this.wizardPageAdvancedConfigurationSFTP1.ResumeLayout(false);
			this.wizardPageMainConfigurationFileCopy.ResumeLayout(false);
			this.wizardPageMainConfigurationExternalEngine.ResumeLayout(false);
			this.wizardPageMainConfigurationProducerHosting.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

        #region Ctor

		/// <summary>
		/// Ctor of the WSP wizard form.
		/// </summary>
		public WebSettingsPublishingWizardForm()
		{
		    // All pages are created here, but none is bound to a server object until a next-page
		    // method calls its Initialize.
		    this.InitializeComponent();
		}

	    #endregion

        #region Properties

	    /// <summary>
	    /// Can be set by the caller, but CheckSetWizardMode overwrites it from the radio buttons
	    /// when the user leaves the welcome page.
	    /// </summary>
	    public WSPWizardMode WizardMode
	    {
	        get { return _wizardMode; }
	        set { _wizardMode = value; }
	    }

	    /// <summary>
	    /// Looked up on the host each time it is read rather than cached, so every use sees the
	    /// host's current project.
	    /// </summary>
	    private static WebProject WebProject
	    {
	        get { return MainHost.Current.WebProject; }
	    }

	    /// <summary>
	    /// True as soon as any detail page reports that a test was performed, whatever its outcome;
	    /// the routing code uses it to skip the recommend-test page once a test has been run.
	    /// </summary>
	    protected bool ConnectionTestSucceded
		{
			get
			{
			    return wspConnectionDetailsFTPPage.WasTestPerformed
			           || wspConnectionDetailsFTPAdvancedPage1.WasTestPerformed
			           || wspConnectionDetailsFTPAdvancedPage2.WasTestPerformed
			           || wspConnectionDetailsSFTPAdvancedPage1.WasTestPerformed
			           || wspConnectionDetailsFileCopyPage.WasTestPerformed
			           || wspConnectionDetailsExternalPage.WasTestPerformed
			           || wspConnectionDetailsProducerHostingPage1.WasTestPerformed;
			}
		}

		/// <summary>
		/// On the success page this is always false. On every other page it is true exactly when a
		/// working server object exists, that is, once a configuration has been picked or created
		/// and there are edits that cancelling would throw away.
		/// </summary>
		protected bool CurrentWizardPageCancelDangerous
		{
			get
			{
				bool returnValue;

				if (wizardPublishingConfiguration.SelectedPage == wizardPageWelcome ||
					wizardPublishingConfiguration.SelectedPage == wizardPageSuccess ||
					wizardPublishingConfiguration.SelectedPage == wizardPageConfigurationChooser)
				{
					if (wizardPublishingConfiguration.SelectedPage == wizardPageConfigurationChooser ||
						wizardPublishingConfiguration.SelectedPage == wizardPageWelcome)
					{
						if (_currentConfiguredWebPublishingServer != null)
						{
							returnValue = true;
						}
						else
						{
							returnValue = false;
						}
					}
					else
					{
						returnValue = false;
					}
				}
				else
				{
					if (_currentConfiguredWebPublishingServer == null)
					{
						returnValue = false;
					}
					else
					{
						returnValue = true;
					}
				}

				return returnValue;
			}
		}

	    #endregion

        #region Handlers, Events

		/// <summary>
		/// Settings are reloaded before the initial primary ID is read, so the comparison in
		/// StoreObjectAndExit is made against stored state. The chooser page is subscribed to
		/// UIUpdated before the first PerformUpdateUI, because DoUpdateUI raises that event.
		/// </summary>
		private void WebSettingsPublishingWizardForm_Load(object sender, EventArgs e)
		{
			this.CenterToParent();

			WebProject.Settings.Load();
			this.UIUpdated += this.wspConfigurationChooserPageControl.Wizard_UIUpdated;
		    this._initialPublishingServerID = WebProject.Settings.PrimaryPublishingServer == null ? 0 : WebProject.Settings.PrimaryPublishingServer.ID;
			this.PerformUpdateUI();
		}

		/// <summary>
		/// On the error page with "go back" checked, Finish acts as Back: it returns to the
		/// protocol's main page and stores nothing. In every other case it commits and closes.
		/// </summary>
		private void wizardPublishingConfiguration_FinishClick(object sender, CancelEventArgs e)
		{
			if (wizardPublishingConfiguration.SelectedPage == wizardPageError)
			{
				if (checkEditGoBackToConfiguration.Checked == true)
				{
					wizardPublishingConfiguration.SelectedPage = this.GetAppropriateMainConfigurationPage();
					e.Cancel = true;

					return;
				}
			}

			this.StoreObjectAndExit();
		}

		/// <summary>
		/// Setting e.Cancel keeps the wizard open when the user answers No to the confirmation.
		/// </summary>
		private void wizardPublishingConfiguration_CancelClick(object sender, CancelEventArgs e)
		{
			e.Cancel = !this.GetCancelPermissionInCurrentConfigurationState();

			return;
		}

		private void wizardPublishingConfiguration_HelpClick(object sender, WizardButtonClickEventArgs e)
		{
		    this.ExecuteHelp();
		}

		private void wizardPublishingConfiguration_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
		    this.PerformUpdateUI();
		}

		/// <summary>
		/// Forward moves are replaced by the computed page, and backward moves by
		/// GetPreviousPageInConfigurationChain. The result is applied only when no stage method or
		/// earlier handler set Cancel, so a refused delete or a declined confirmation leaves the
		/// user on the current page.
		/// </summary>
		private void wizardPublishingConfiguration_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			if (e.Direction == Direction.Forward)
			{
				BaseWizardPage nextPage = this.GetNextPageInConfigurationChain(e);

				if (e.Cancel == false)
				{
					e.Page = nextPage;
				}
			}

			if (e.Direction == Direction.Backward)
			{
				BaseWizardPage prevPage = this.GetPreviousPageInConfigurationChain(e);

				if (e.Cancel == false)
				{
					e.Page = prevPage;
				}
			}
		}

		private void wizardPublishingConfiguration_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			_validationEnabled = true;
		}

		private void wizardPublishingConfiguration_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			_validationEnabled = false;
		}

		#endregion

        #region Sequential Configuration

		/// <summary>
		/// Runs after every page change. Its page-specific steps must stay in this order: the test
		/// page runs its test synchronously before NextText is set, and UIUpdated is raised last so
		/// the chooser page sees the mode already copied to it.
		/// </summary>
		public override void DoUpdateUI(NorvoFen.RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
		{
			if (!MainHost.Current.IsExiting)
			{
				if (UuiController.ShouldProcess(information))
				{
					if (wizardPublishingConfiguration.SelectedPage == wizardPageWelcome)
					{
						// Deletion is hidden when one server or fewer exists, so the only
						// configuration cannot be removed, unless this is a manufacturer
						// installation.
						if (WebProject.Settings.PublishingServers.Count <= 1 &&
							MainHost.Current.IsManufacturerInstallation == false)
						{
							checkEditDeleteConfiguration.Visible = false;
						}

						// With no servers or no primary server there is nothing to edit, so the
						// wizard jumps straight to the add-new page.
						if (WebProject.Settings.PublishingServers.Count <= 0 ||
							WebProject.Settings.PrimaryPublishingServer == null)
						{
							_wizardMode = WSPWizardMode.AddNew;
							this._currentConfiguredWebPublishingServerPersistent = CreateNewWebPublishingServerObject();
							this._currentConfiguredWebPublishingServer = (WebPublishingServer)_currentConfiguredWebPublishingServerPersistent.Clone();
							wizardPublishingConfiguration.SelectedPage = wizardPageAddNewConfiguration;
						}
					}
					else if (wizardPublishingConfiguration.SelectedPage == wizardPageConfigurationChooser)
					{
						wspConfigurationChooserPageControl.WizardMode = this._wizardMode;
					}

					if (wizardPublishingConfiguration.SelectedPage == wizardPageConfigurationTest)
					{
						// Back and Next are disabled while DoTestRun pumps messages, so the user
						// cannot leave the page mid-test; they are enabled again when the test
						// returns.
						wizardPageConfigurationTest.AllowBack = false;
						wizardPageConfigurationTest.AllowNext = false;

						this.DoTestRun();

						wizardPageConfigurationTest.AllowBack = true;
						wizardPageConfigurationTest.AllowNext = true;
					}

					if (wizardPublishingConfiguration.SelectedPage == wizardPageError)
					{
						// On the error page, Next reads as Back because with "go back" checked it
						// returns to the configuration page;
						// checkEditGoBackToConfiguration_CheckedChanged switches it to Finish when
						// unchecked.
						wizardPublishingConfiguration.NextText = Resources.SR_WebSettingsPublishingWizardForm_Back;
					}
					else
					{
						wizardPublishingConfiguration.NextText = Resources.SR_WebSettingsPublishingWizardForm_Next;
					}

					UIUpdated(this, new EventArgs());
				}
			}
		}

		#endregion

		#region Page Validating

		/// <summary>
		/// Unlike the other page handlers, this one always reports valid. Moving forward commits
		/// the selected protocol to the working object, which is what
		/// GetAppropriateMainConfigurationPage then branches on.
		/// </summary>
		private void wizardPageChooseProtocol_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				_currentConfiguredWebPublishingServer.WebPublishingProtocol = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol;
			}

			e.Valid = true;
		}

		/// <summary>
		/// Each main or advanced page follows this pattern: validate first and copy the controls
		/// into the working server only on success. When going back neither step runs and e.Valid
		/// keeps its incoming value.
		/// </summary>
		private void wizardPageMainConfigurationFTP_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsFTPPage.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsFTPPage.FillControlsToItem();
				}
			}
		}

		private void wizardPageAdvancedConfigurationFTP1_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsFTPAdvancedPage1.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsFTPAdvancedPage1.FillControlsToItem();
				}
			}
		}

		private void wizardPageAdvancedConfigurationFTP2_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsFTPAdvancedPage2.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsFTPAdvancedPage2.FillControlsToItem();
				}
			}
		}

		private void wizardPageMainConfigurationProducerHosting_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsProducerHostingPage1.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsProducerHostingPage1.FillControlsToItem();
				}
			}
		}

		private void wizardPageAdvancedConfigurationSFTP1_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsSFTPAdvancedPage1.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsSFTPAdvancedPage1.FillControlsToItem();
				}
			}
		}

		private void wizardPageMainConfigurationFileCopy_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsFileCopyPage.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsFileCopyPage.FillControlsToItem();
				}
			}
		}

		private void wizardPageMainConfigurationExternalEngine_PageValidating(object sender, WizardPageValidatingEventArgs e)
		{
			if (_validationEnabled)
			{
				e.Valid = wspConnectionDetailsExternalPage.ValidateContent();

				if (e.Valid)
				{
					wspConnectionDetailsExternalPage.FillControlsToItem();
				}
			}
		}

		#endregion

		#region Other Special Infos


		/// <summary>
		/// Keeps the Next caption in step with what FinishClick and the error stage will do: Back
		/// when returning to the configuration, Finish when saving as it is.
		/// </summary>
		private void checkEditGoBackToConfiguration_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEditGoBackToConfiguration.Checked)
			{
				wizardPublishingConfiguration.NextText = Resources.SR_WebSettingsPublishingWizardForm_Back;
			}
			else
			{
				wizardPublishingConfiguration.NextText = Resources.SR_WebSettingsPublishingWizardForm_Finish;
			}
		}

        #endregion
        #region Next Page Computing

		/// <summary>
		/// Asks each stage in order, and the first non-null page wins. When no stage claims the
		/// move (for example an FTP main page left after a test, or the recommend-test page left
		/// with the test box unchecked), the wizard ends on success if no page flagged a failed
		/// test, or on the error page with all flags cleared.
		/// </summary>
		private BaseWizardPage GetNextPageInConfigurationChain(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			BaseWizardPage page = null;
			page = GetContinuingPageStageWelcome(pageChangingEventArgs);
			if (page != null)
			{
				return page;
			}
			page = GetContinuingPageStageMainConfig(pageChangingEventArgs);
			if (page != null)
			{
				return page;
			}
			page = GetContinuingPageStageAdvancedConfig(pageChangingEventArgs);
			if (page != null)
			{
				return page;
			}
			page = GetContinuingPageStageTest(pageChangingEventArgs);
			if (page != null)
			{
				return page;
			}
			if (CheckAllTestsSucceeded())
			{
				return wizardPageSuccess;
			}
			else
			{
				ResetAllTestStates();
				return wizardPageError;
			}
		}

		/// <summary>
		/// Only acts when leaving the welcome page. It first reads the mode from the radio buttons,
		/// then picks the server: with exactly one server Edit skips the chooser and clones that
		/// server; AddNew clones a fresh server object; Delete always shows the chooser.
		/// </summary>
		private BaseWizardPage GetContinuingPageStageWelcome(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			if (pageChangingEventArgs.PrevPage == wizardPageWelcome)
			{
				this.CheckSetWizardMode();
				switch (_wizardMode)
				{
					case WSPWizardMode.Edit:
						if (WebProject.CurrentWebProject.Settings.PublishingServers.Count == 1)
						{
							this._currentConfiguredWebPublishingServerPersistent = WebProject.Settings.PublishingServers[0];
							this._currentConfiguredWebPublishingServer = (WebPublishingServer)_currentConfiguredWebPublishingServerPersistent.Clone();
							return GetAppropriateMainConfigurationPage();
						}
						else
						{
							wizardPageConfigurationChooser.Text = Resources.SR_WebSettingsPublishingWizardForm_ChooseConfigurationToEdit;
							return wizardPageConfigurationChooser;
						}
					case WSPWizardMode.AddNew:
						this._currentConfiguredWebPublishingServerPersistent = CreateNewWebPublishingServerObject();
						this._currentConfiguredWebPublishingServer = (WebPublishingServer)_currentConfiguredWebPublishingServerPersistent.Clone();
						return wizardPageAddNewConfiguration;
					case WSPWizardMode.Delete:
						wizardPageConfigurationChooser.Text = Resources.SR_WebSettingsPublishingWizardForm_ChooseConfigurationToDelete;
						return wizardPageConfigurationChooser;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return null;
		}

		/// <summary>
		/// Leaving the chooser, it first asks the cancel confirmation when a server was already
		/// being configured and cancels the move on No; it still goes on to adopt the chooser's
		/// selection, but the move stays cancelled. In Delete mode a refused deletion also cancels,
		/// then falls through to the later checks, which return null for this page.
		/// </summary>
		private DevExpress.XtraWizard.BaseWizardPage GetContinuingPageStageMainConfig(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			if (pageChangingEventArgs.PrevPage == wizardPageConfigurationChooser)
			{
				if (GetCancelPermissionInCurrentConfigurationState() == false)
				{
					pageChangingEventArgs.Cancel = true;
				}

				if (wspConfigurationChooserPageControl.SelectedPublishingServer != null)
				{
					this._currentConfiguredWebPublishingServerPersistent = wspConfigurationChooserPageControl.SelectedPublishingServer;
					this._currentConfiguredWebPublishingServer = (WebPublishingServer)_currentConfiguredWebPublishingServerPersistent.Clone();
				}

				switch (_wizardMode)
				{
					case WSPWizardMode.Edit:
						return GetAppropriateMainConfigurationPage();
					case WSPWizardMode.Delete:
						if (this.CheckDeleteConfiguration())
						{
							wizardPageSuccess.Text = Resources.SR_WebSettingsPublishingWizardForm_ConfigurationDeleted;
							labelFinishtext.Text = Resources.SR_WebSettingsPublishingWizardForm_ConfigurationDeletedDetail;
							return wizardPageSuccess;
						}
						else
						{
							pageChangingEventArgs.Cancel = true;
						}
						break;
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageAddNewConfiguration)
			{
				// The FTP radio button skips the protocol chooser and uses the main page for the
				// new object's current protocol.
				if (checkEditProtocolUseFTP.Checked == true)
				{
					return GetAppropriateMainConfigurationPage();
				}
				else
				{
					return wizardPageChooseProtocol;
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageChooseProtocol)
			{
				return GetAppropriateMainConfigurationPage();
			}

			return null;
		}

		/// <summary>
		/// Decides what follows the FTP-style pages. Example: protocol UploadExtended with advanced
		/// options off goes straight to advanced page 2; plain FTP with advanced off and no test
		/// yet goes to recommend-test; with a test already run it returns null, so the final
		/// success check decides.
		/// </summary>
		private DevExpress.XtraWizard.BaseWizardPage GetContinuingPageStageAdvancedConfig(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			if (pageChangingEventArgs.PrevPage == wizardPageMainConfigurationFTP)
			{
				if (wspConnectionDetailsFTPPage.ConfigureAdvancedOptions == true)
				{
					return this.GetAppropriateAdvancedConfigurationPage();
				}
				else
				{
					if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.UploadExtended)
					{
						return this.GetAppropriateAdvancedConfigurationPage2();
					}
					else
					{
						if (this.ConnectionTestSucceded == false)
						{
							return wizardPageRecommendTest;
						}
					}
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageAdvancedConfigurationFTP1)
			{
				// Advanced page 1 is reached only by FTP and UploadExtended, because SFTP is
				// routed to its own advanced page; any other protocol here throws.
				switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
				{
					case WebPublishingProtocolType.FTP:
						if (this.ConnectionTestSucceded == false)
						{
							return wizardPageRecommendTest;
						}
						break;

					case WebPublishingProtocolType.UploadExtended:
						return this.GetAppropriateAdvancedConfigurationPage2();

					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			return null;
		}

		/// <summary>
		/// Handles the end of the chain: offer a test after the last configuration page, run it if
		/// the box is checked, send a failed test to the error page, and leave the error page
		/// either back to configuration or by storing and closing. Storing from here cancels the
		/// page change, because the form is closing.
		/// </summary>
		private DevExpress.XtraWizard.BaseWizardPage GetContinuingPageStageTest(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			// Main pages are listed here only for protocols without a further advanced page; the
			// hosting page is not, so leaving it goes straight to the final success check.
			if (pageChangingEventArgs.PrevPage == wizardPageMainConfigurationFileCopy || pageChangingEventArgs.PrevPage == wizardPageMainConfigurationExternalEngine || pageChangingEventArgs.PrevPage == wizardPageAdvancedConfigurationFTP2 || pageChangingEventArgs.PrevPage == wizardPageAdvancedConfigurationSFTP1)
			{
				if (this.ConnectionTestSucceded == false)
				{
					return wizardPageRecommendTest;
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageRecommendTest)
			{
				if (checkEditTestConfiguration.Checked == true)
				{
					return wizardPageConfigurationTest;
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageConfigurationTest)
			{
				if (wspConnectionTestPage.TestFailed == true)
				{
					ResetAllTestStates();
					return wizardPageError;
				}
			}

			if (pageChangingEventArgs.PrevPage == wizardPageError)
			{
				if (checkEditGoBackToConfiguration.Checked == true)
				{
					return this.GetAppropriateMainConfigurationPage();
				}
				else
				{
					pageChangingEventArgs.Cancel = true;
					this.StoreObjectAndExit();
				}
			}

			return null;
		}

		/// <summary>
		/// Any page that recorded a failed test means failure, with two exceptions: an FTP
		/// main-page failure is overlooked once advanced page 1 has run its own test, and the same
		/// applies to SFTP once the SFTP advanced page has run its test.
		/// </summary>
		private bool CheckAllTestsSucceeded()
		{
			bool allSucceed = true;

			if (
				wspConnectionTestPage.TestFailed
				||
				(wspConnectionDetailsFTPPage.TestFailed == true && _currentConfiguredWebPublishingServer.WebPublishingProtocol != WebPublishingProtocolType.SFTP && wspConnectionDetailsFTPAdvancedPage1.WasTestPerformed == false)
				||
				wspConnectionDetailsFTPAdvancedPage1.TestFailed
				||
				wspConnectionDetailsFTPAdvancedPage2.TestFailed
				||
				((wspConnectionDetailsFTPPage.TestFailed == true && _currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.SFTP) && wspConnectionDetailsSFTPAdvancedPage1.WasTestPerformed == false)
				||
				wspConnectionDetailsSFTPAdvancedPage1.TestFailed
				||
				wspConnectionDetailsProducerHostingPage1.TestFailed
				||
				wspConnectionDetailsFileCopyPage.TestFailed
				||
				wspConnectionDetailsExternalPage.TestFailed
				)
			{
				allSucceed = false;
			}

			return allSucceed;
		}

		/// <summary>
		/// Clears the failure flags before the error page is shown, so that after "go back" a new
		/// pass through the wizard is judged only on new test results.
		/// </summary>
		private void ResetAllTestStates()
		{
			wspConnectionTestPage.TestFailed = false;
			wspConnectionDetailsFTPPage.TestFailed = false;
			wspConnectionDetailsFTPAdvancedPage1.TestFailed = false;
			wspConnectionDetailsFTPAdvancedPage2.TestFailed = false;
			wspConnectionDetailsSFTPAdvancedPage1.TestFailed = false;
			wspConnectionDetailsProducerHostingPage1.TestFailed = false;
			wspConnectionDetailsFileCopyPage.TestFailed = false;
			wspConnectionDetailsExternalPage.TestFailed = false;
		}

		#endregion

        #region Prev Page Computing

		/// <summary>
		/// Going back from the test page returns to the protocol's main page, reinitialised from
		/// the working server. Every other backward move keeps the page the wizard itself chose
		/// from its stack.
		/// </summary>
		private BaseWizardPage GetPreviousPageInConfigurationChain(WizardPageChangingEventArgs pageChangingEventArgs)
		{
			if (pageChangingEventArgs.PrevPage == wizardPageConfigurationTest)
			{
				return GetAppropriateMainConfigurationPage();
			}

			return pageChangingEventArgs.Page;
		}

		#endregion
        #region Stuff Relating To Objects And Config Stuff

		/// <summary>
		/// The new server is bound to the current web project; it is not added to the settings
		/// until StoreObjectAndExit.
		/// </summary>
		private static WebPublishingServer CreateNewWebPublishingServerObject()
		{
			WebPublishingServer server = new WebPublishingServer(MainHost.Current.WebProject.CurrentWebProject);

			return server;
		}

		/// <summary>
		/// In AddNew and Edit the working clone's values are first copied into the persistent
		/// object. AddNew then adds it; Edit removes the entry with the same ID and re-adds it, so
		/// the settings list holds the updated instance. Delete mode skips this block, because the
		/// deletion already ran in CheckDeleteConfiguration.
		/// </summary>
		private void StoreObjectAndExit()
		{
			if (_currentConfiguredWebPublishingServer != null)
			{
				if (this.WizardMode == WSPWizardMode.AddNew || this.WizardMode == WSPWizardMode.Edit)
				{
					//Map changes back to original object
					this._currentConfiguredWebPublishingServerPersistent.CopyFrom(_currentConfiguredWebPublishingServer, OutputInformation.All);

					if (this.WizardMode == WSPWizardMode.AddNew)
					{
						WebProject.Settings.AddPublishingServer(this._currentConfiguredWebPublishingServerPersistent);
					}

					if (this.WizardMode == WSPWizardMode.Edit)
					{
						WebProject.Settings.RemovePublishingServerByID(this._currentConfiguredWebPublishingServerPersistent.ID);
						WebProject.Settings.AddPublishingServer(this._currentConfiguredWebPublishingServerPersistent);
					}

					if (_currentConfiguredWebPublishingServer.IsPrimary)
					{
						WebProject.Settings.PrimaryPublishingServer = _currentConfiguredWebPublishingServerPersistent;
					}
				}
			}

            // Example: the form opened with no primary server (ID 0) and a new primary with ID 5
            // was saved, so the stored WWW address is cleared. The address is kept when the
            // primary is unchanged or when none is set.
            if (WebProject.Settings.PrimaryPublishingServer != null && WebProject.Settings.PrimaryPublishingServer.ID != this._initialPublishingServerID)
            {
                WebProject.Settings.WwwAddress = null; // Detect the new WWW address
            }

			// Everything is stored before the hosting information fetch starts and before the
			// dialog closes with OK, including after a delete.
			WebProject.Settings.Store(OutputInformation.All);

			new ProducerHostingServerInformationFetcher(WebProject).FetchAsynchronously();

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

        #region Configuration Stuff

		/// <summary>
		/// Deletion is done only after the user has confirmed it on the chooser page; otherwise a
		/// warning is shown and false makes the caller cancel the page change.
		/// </summary>
		private bool CheckDeleteConfiguration()
		{
			if (wspConfigurationChooserPageControl.DeletionConfirmed)
			{
				_currentConfiguredWebPublishingServer.Delete(OutputInformation.All);

				return true;
			}
			else
			{
				MainHost.Current.MessageBoxShow(Resources.SR_WebSettingsPublishingWizardForm_ConfirmDeletionFirst, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return false;
			}
		}

		/// <summary>
		/// If no radio button is checked, the mode keeps its previous value.
		/// </summary>
		private void CheckSetWizardMode()
		{
			if (checkEditEditExistingConfiguration.Checked == true)
			{
				_wizardMode = WSPWizardMode.Edit;
			}
			else if (checkEditCreateNewConfiguration.Checked == true)
			{
				_wizardMode = WSPWizardMode.AddNew;
			}
			else if (checkEditDeleteConfiguration.Checked == true)
			{
				_wizardMode = WSPWizardMode.Delete;
			}
		}

		#endregion

		#region Wizard Frame Stuff

		/// <summary>
		/// FTP, UploadExtended and SFTP share one main page. The chosen page is always bound to the
		/// working server and reinitialised before it is returned, so it shows the object's current
		/// values. Any other protocol throws.
		/// </summary>
		private DevExpress.XtraWizard.BaseWizardPage GetAppropriateMainConfigurationPage()
		{
			if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.FTP ||
				_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.UploadExtended ||
                _currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.SFTP)
			{
				this.wspConnectionDetailsFTPPage.PublishingServer = _currentConfiguredWebPublishingServer;
				this.wspConnectionDetailsFTPPage.Initialize();

				return wizardPageMainConfigurationFTP;
			}
			else if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.LocalFileCopy)
			{
				this.wspConnectionDetailsFileCopyPage.PublishingServer = _currentConfiguredWebPublishingServer;
				this.wspConnectionDetailsFileCopyPage.Initialize();

				return wizardPageMainConfigurationFileCopy;
			}
			else if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ExternalEngine)
			{
				this.wspConnectionDetailsExternalPage.PublishingServer = _currentConfiguredWebPublishingServer;
				this.wspConnectionDetailsExternalPage.Initialize();

				return wizardPageMainConfigurationExternalEngine;
			}
			else if (this._currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ProducerHosting)
			{
				this.wspConnectionDetailsProducerHostingPage1.PublishingServer = _currentConfiguredWebPublishingServer;
				this.wspConnectionDetailsProducerHostingPage1.Initialize();

				return wizardPageMainConfigurationProducerHosting;
			}

			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Returns null for file copy and external engine, which have no advanced page; every
		/// protocol that is not SFTP falls to the FTP advanced page 1.
		/// </summary>
		private BaseWizardPage GetAppropriateAdvancedConfigurationPage()
		{
            if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.SFTP)
            {
                this.wspConnectionDetailsSFTPAdvancedPage1.PublishingServer = _currentConfiguredWebPublishingServer;
                this.wspConnectionDetailsSFTPAdvancedPage1.Initialize();

                return wizardPageAdvancedConfigurationSFTP1;
            }
            else if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.LocalFileCopy)
            {
                return null;
            }
            else if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ExternalEngine)
            {
                return null;
            }
            else
            {
                this.wspConnectionDetailsFTPAdvancedPage1.PublishingServer = _currentConfiguredWebPublishingServer;
                this.wspConnectionDetailsFTPAdvancedPage1.Initialize();

                return wizardPageAdvancedConfigurationFTP1;
            }
		}

		/// <summary>
		/// Only UploadExtended has this second advanced page; any other protocol gets null, which
		/// the caller's chain treats as no page claimed.
		/// </summary>
		private DevExpress.XtraWizard.BaseWizardPage GetAppropriateAdvancedConfigurationPage2()
		{
			if (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.UploadExtended)
			{
				this.wspConnectionDetailsFTPAdvancedPage2.PublishingServer = _currentConfiguredWebPublishingServer;
				this.wspConnectionDetailsFTPAdvancedPage2.Initialize();

				return wizardPageAdvancedConfigurationFTP2;
			}

			return null;
		}

		/// <summary>
		/// Asks only when there are edits to lose and the mode is not Delete; No is the default
		/// button, so pressing Enter keeps the wizard open. Any other state allows cancelling
		/// without asking.
		/// </summary>
		private bool GetCancelPermissionInCurrentConfigurationState()
		{
			if (this.CurrentWizardPageCancelDangerous)
			{
				if (this.WizardMode != WSPWizardMode.Delete)
				{
					DialogResult result = MainHost.Current.MessageBoxShow(Resources.SR_WebSettingsPublishingWizardForm_SureCancelSetupQuestion, Resources.SR_WebSettingsPublishingWizardForm_SureCancelSetupQuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

					if (result == DialogResult.Yes)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			return true;
		}

		#endregion

		#region Connection Testing Stuff

		/// <summary>
		/// Blocks the caller until the test page stops working, pumping the message queue in the
		/// loop so the window keeps repainting and the test page can report progress meanwhile.
		/// </summary>
		private void DoTestRun()
		{
			this.wspConnectionTestPage.Initialize(_currentConfiguredWebPublishingServer);
			this.wspConnectionTestPage.StartTest();

			while (this.wspConnectionTestPage.IsWorking)
			{
				Application.DoEvents();
			}
		}
		#endregion
    }
}
