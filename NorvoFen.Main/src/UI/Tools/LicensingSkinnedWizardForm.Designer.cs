#region Using Directives

using System;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;
using SolsaRel.General.OSHelper;
using System.Collections.Generic;
using SolsaRel.Specialized.StringTokenizer;
using NorvoFen.LicensingV11;
using SolsaRel.General.UIUpdating;
using NorvoFen.LicensingV11.Webservice;

using SolsaRel.Skinning.CustomWizardHandMade;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomCheckEdit;




#endregion

namespace NorvoFen.Main.UI.Tools
{
	#region Partial Class LicensingWizardForm

	// ========================================================================
	/// <summary>
	/// Partial Class LicensingWizardForm.
	/// </summary>
	// ========================================================================
	public partial class LicensingSkinnedWizardForm
	{
		#region Constructors

		// ====================================================================
		/// <summary>
		/// Initializes a new instance of the LicensingSkinnedWizardForm class.
		/// </summary>
		// ====================================================================
		public LicensingSkinnedWizardForm()
		{
			InitializeComponent();
			this.Initialize(EntryPointType.Licensing, false);
		}

		#endregion

		#region Dispose

		// ====================================================================
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		// ====================================================================
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent

		// ====================================================================
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer 
		/// might not be able to load this method if it was changed manually.
		/// </summary>
		// ====================================================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensingSkinnedWizardForm));
			this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
			this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.checkEditActivateOnlineAfterLicensing = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.hyperLinkEditBuyNow = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.btnCreateFreewareLicense = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.pictureBoxKeyValid = new System.Windows.Forms.PictureBox();
			this.labelActivationStatus = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelLicensedVersion = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textEditLicenseKey = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.wizardPageActivationTypeChooser = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.buttonConfigureProxyServer = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.checkEditActivateEmailTelephone = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkEditActivateOnline = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.lblActivationHint = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.wizardPageActivation = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.wizardProgressUserControlEx = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
			this.wizardPageActivationManual = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.linkSendMail = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.pictureBoxCodeValid = new System.Windows.Forms.PictureBox();
			this.lblActivationCodeStatus = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textEditActivationCode = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textEditInstallationId = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl10 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.wizardPageFinish = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.checkEditActivateLater = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkEditProceedWithActivation = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.lblActivationHintAfterLicensing = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.lblSuccessText = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
			this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
			this.backgroundWorkerActivation = new System.ComponentModel.BackgroundWorker();
			this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateOnlineAfterLicensing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditBuyNow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyValid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenseKey.Properties)).BeginInit();
			this.wizardPageActivationTypeChooser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateEmailTelephone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateOnline.Properties)).BeginInit();
			this.wizardPageActivation.SuspendLayout();
			this.wizardPageActivationManual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.linkSendMail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCodeValid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditActivationCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditInstallationId.Properties)).BeginInit();
			this.wizardPageFinish.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateLater.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProceedWithActivation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.wizardPageActivationTypeChooser,
            this.wizardPageActivation,
            this.wizardPageActivationManual,
            this.wizardPageFinish});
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
			this.welcomeWizardPage.Controls.Add(this.checkEditActivateOnlineAfterLicensing);
			this.welcomeWizardPage.Controls.Add(this.hyperLinkEditBuyNow);
			this.welcomeWizardPage.Controls.Add(this.btnCreateFreewareLicense);
			this.welcomeWizardPage.Controls.Add(this.pictureBoxKeyValid);
			this.welcomeWizardPage.Controls.Add(this.labelActivationStatus);
			this.welcomeWizardPage.Controls.Add(this.labelControl5);
			this.welcomeWizardPage.Controls.Add(this.labelLicensedVersion);
			this.welcomeWizardPage.Controls.Add(this.textEditLicenseKey);
			resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			// 
			// checkEditActivateOnlineAfterLicensing
			// 
			resources.ApplyResources(this.checkEditActivateOnlineAfterLicensing, "checkEditActivateOnlineAfterLicensing");
			this.checkEditActivateOnlineAfterLicensing.Name = "checkEditActivateOnlineAfterLicensing";
			this.checkEditActivateOnlineAfterLicensing.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditActivateOnlineAfterLicensing.Properties.Appearance.Font")));
			this.checkEditActivateOnlineAfterLicensing.Properties.Appearance.Options.UseFont = true;
			this.checkEditActivateOnlineAfterLicensing.Properties.AutoWidth = true;
			this.checkEditActivateOnlineAfterLicensing.Properties.Caption = resources.GetString("checkEditActivateOnlineAfterLicensing.Properties.Caption");
			// 
			// hyperLinkEditBuyNow
			// 
			this.hyperLinkEditBuyNow.AllowAutoWidth = true;
			this.hyperLinkEditBuyNow.CausesValidation = false;
			resources.ApplyResources(this.hyperLinkEditBuyNow, "hyperLinkEditBuyNow");
			this.hyperLinkEditBuyNow.Name = "hyperLinkEditBuyNow";
			this.hyperLinkEditBuyNow.Properties.AllowFocused = false;
			this.hyperLinkEditBuyNow.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkEditBuyNow.Properties.Appearance.BackColor")));
			this.hyperLinkEditBuyNow.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hyperLinkEditBuyNow.Properties.Appearance.Font")));
			this.hyperLinkEditBuyNow.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkEditBuyNow.Properties.Appearance.ForeColor")));
			this.hyperLinkEditBuyNow.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEditBuyNow.Properties.Appearance.Options.UseFont = true;
			this.hyperLinkEditBuyNow.Properties.Appearance.Options.UseForeColor = true;
			this.hyperLinkEditBuyNow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEditBuyNow.Properties.ReadOnly = true;
			this.hyperLinkEditBuyNow.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditBuyNow_OpenLink);
			// 
			// btnCreateFreewareLicense
			// 
			this.btnCreateFreewareLicense.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCreateFreewareLicense.Appearance.Font")));
			this.btnCreateFreewareLicense.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btnCreateFreewareLicense, "btnCreateFreewareLicense");
			this.btnCreateFreewareLicense.Name = "btnCreateFreewareLicense";
			this.btnCreateFreewareLicense.WantDrawFocusRectangle = true;
			this.btnCreateFreewareLicense.Click += new System.EventHandler(this.btnCreateFreewareLicense_Click);
			// 
			// pictureBoxKeyValid
			// 
			this.pictureBoxKeyValid.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBoxKeyValid, "pictureBoxKeyValid");
			this.pictureBoxKeyValid.Name = "pictureBoxKeyValid";
			this.pictureBoxKeyValid.TabStop = false;
			// 
			// labelActivationStatus
			// 
			this.labelActivationStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelActivationStatus.Appearance.Font")));
			resources.ApplyResources(this.labelActivationStatus, "labelActivationStatus");
			this.labelActivationStatus.Name = "labelActivationStatus";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelLicensedVersion
			// 
			this.labelLicensedVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelLicensedVersion.Appearance.Font")));
			this.labelLicensedVersion.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelLicensedVersion.Appearance.ForeColor")));
			resources.ApplyResources(this.labelLicensedVersion, "labelLicensedVersion");
			this.labelLicensedVersion.Name = "labelLicensedVersion";
			// 
			// textEditLicenseKey
			// 
			this.textEditLicenseKey.Bold = false;
			resources.ApplyResources(this.textEditLicenseKey, "textEditLicenseKey");
			this.textEditLicenseKey.Name = "textEditLicenseKey";
			this.textEditLicenseKey.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditLicenseKey.Properties.Appearance.Font")));
			this.textEditLicenseKey.Properties.Appearance.Options.UseFont = true;
			this.textEditLicenseKey.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textEditLicenseKey.TextChanged += new System.EventHandler(this.textEditLicenseKey_TextChanged);
			// 
			// wizardPageActivationTypeChooser
			// 
			this.wizardPageActivationTypeChooser.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageActivationTypeChooser.Appearance.PageClient.BackColor")));
			this.wizardPageActivationTypeChooser.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageActivationTypeChooser.Controls.Add(this.buttonConfigureProxyServer);
			this.wizardPageActivationTypeChooser.Controls.Add(this.checkEditActivateEmailTelephone);
			this.wizardPageActivationTypeChooser.Controls.Add(this.checkEditActivateOnline);
			this.wizardPageActivationTypeChooser.Controls.Add(this.lblActivationHint);
			resources.ApplyResources(this.wizardPageActivationTypeChooser, "wizardPageActivationTypeChooser");
			this.wizardPageActivationTypeChooser.Name = "wizardPageActivationTypeChooser";
			// 
			// buttonConfigureProxyServer
			// 
			resources.ApplyResources(this.buttonConfigureProxyServer, "buttonConfigureProxyServer");
			this.buttonConfigureProxyServer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureProxyServer.Appearance.Font")));
			this.buttonConfigureProxyServer.Appearance.Options.UseFont = true;
			this.buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
			this.buttonConfigureProxyServer.WantDrawFocusRectangle = false;
			this.buttonConfigureProxyServer.Click += new System.EventHandler(this.buttonConfigureProxyServer_Click);
			// 
			// checkEditActivateEmailTelephone
			// 
			resources.ApplyResources(this.checkEditActivateEmailTelephone, "checkEditActivateEmailTelephone");
			this.checkEditActivateEmailTelephone.Name = "checkEditActivateEmailTelephone";
			this.checkEditActivateEmailTelephone.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditActivateEmailTelephone.Properties.Appearance.Font")));
			this.checkEditActivateEmailTelephone.Properties.Appearance.Options.UseFont = true;
			this.checkEditActivateEmailTelephone.Properties.AutoWidth = true;
			this.checkEditActivateEmailTelephone.Properties.Caption = resources.GetString("checkEditActivateEmailTelephone.Properties.Caption");
			this.checkEditActivateEmailTelephone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditActivateEmailTelephone.Properties.RadioGroupIndex = 1;
			this.checkEditActivateEmailTelephone.TabStop = false;
			// 
			// checkEditActivateOnline
			// 
			resources.ApplyResources(this.checkEditActivateOnline, "checkEditActivateOnline");
			this.checkEditActivateOnline.Name = "checkEditActivateOnline";
			this.checkEditActivateOnline.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditActivateOnline.Properties.Appearance.Font")));
			this.checkEditActivateOnline.Properties.Appearance.Options.UseFont = true;
			this.checkEditActivateOnline.Properties.AutoWidth = true;
			this.checkEditActivateOnline.Properties.Caption = resources.GetString("checkEditActivateOnline.Properties.Caption");
			this.checkEditActivateOnline.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditActivateOnline.Properties.RadioGroupIndex = 1;
			// 
			// lblActivationHint
			// 
			this.lblActivationHint.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblActivationHint.Appearance.Font")));
			this.lblActivationHint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblActivationHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.lblActivationHint, "lblActivationHint");
			this.lblActivationHint.Name = "lblActivationHint";
			// 
			// wizardPageActivation
			// 
			this.wizardPageActivation.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageActivation.Appearance.PageClient.BackColor")));
			this.wizardPageActivation.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageActivation.Controls.Add(this.wizardProgressUserControlEx);
			resources.ApplyResources(this.wizardPageActivation, "wizardPageActivation");
			this.wizardPageActivation.Name = "wizardPageActivation";
			// 
			// wizardProgressUserControlEx
			// 
			this.wizardProgressUserControlEx.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardProgressUserControlEx.Appearance.BackColor")));
			this.wizardProgressUserControlEx.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizardProgressUserControlEx.Appearance.Font")));
			this.wizardProgressUserControlEx.Appearance.Options.UseBackColor = true;
			this.wizardProgressUserControlEx.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.wizardProgressUserControlEx, "wizardProgressUserControlEx");
			this.wizardProgressUserControlEx.MaximumProgressValue = 100;
			this.wizardProgressUserControlEx.MinimumProgressValue = 0;
			this.wizardProgressUserControlEx.Name = "wizardProgressUserControlEx";
			this.wizardProgressUserControlEx.ProgressValue = 0;
			this.wizardProgressUserControlEx.UseProgressBarMarquee = true;
			// 
			// wizardPageActivationManual
			// 
			this.wizardPageActivationManual.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageActivationManual.Appearance.PageClient.BackColor")));
			this.wizardPageActivationManual.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageActivationManual.Controls.Add(this.linkSendMail);
			this.wizardPageActivationManual.Controls.Add(this.pictureBoxCodeValid);
			this.wizardPageActivationManual.Controls.Add(this.lblActivationCodeStatus);
			this.wizardPageActivationManual.Controls.Add(this.textEditActivationCode);
			this.wizardPageActivationManual.Controls.Add(this.labelControl1);
			this.wizardPageActivationManual.Controls.Add(this.labelControl7);
			this.wizardPageActivationManual.Controls.Add(this.labelControl9);
			this.wizardPageActivationManual.Controls.Add(this.textEditInstallationId);
			this.wizardPageActivationManual.Controls.Add(this.labelControl10);
			resources.ApplyResources(this.wizardPageActivationManual, "wizardPageActivationManual");
			this.wizardPageActivationManual.Name = "wizardPageActivationManual";
			// 
			// linkSendMail
			// 
			this.linkSendMail.AllowAutoWidth = true;
			this.linkSendMail.CausesValidation = false;
			resources.ApplyResources(this.linkSendMail, "linkSendMail");
			this.linkSendMail.Name = "linkSendMail";
			this.linkSendMail.Properties.AllowFocused = false;
			this.linkSendMail.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("linkSendMail.Properties.Appearance.BackColor")));
			this.linkSendMail.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkSendMail.Properties.Appearance.Font")));
			this.linkSendMail.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("linkSendMail.Properties.Appearance.ForeColor")));
			this.linkSendMail.Properties.Appearance.Options.UseBackColor = true;
			this.linkSendMail.Properties.Appearance.Options.UseFont = true;
			this.linkSendMail.Properties.Appearance.Options.UseForeColor = true;
			this.linkSendMail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.linkSendMail.Properties.ReadOnly = true;
			this.linkSendMail.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkSendMail_OpenLink);
			// 
			// pictureBoxCodeValid
			// 
			this.pictureBoxCodeValid.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBoxCodeValid, "pictureBoxCodeValid");
			this.pictureBoxCodeValid.Name = "pictureBoxCodeValid";
			this.pictureBoxCodeValid.TabStop = false;
			// 
			// lblActivationCodeStatus
			// 
			this.lblActivationCodeStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblActivationCodeStatus.Appearance.Font")));
			resources.ApplyResources(this.lblActivationCodeStatus, "lblActivationCodeStatus");
			this.lblActivationCodeStatus.Name = "lblActivationCodeStatus";
			// 
			// textEditActivationCode
			// 
			this.textEditActivationCode.Bold = false;
			resources.ApplyResources(this.textEditActivationCode, "textEditActivationCode");
			this.textEditActivationCode.Name = "textEditActivationCode";
			this.textEditActivationCode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditActivationCode.Properties.Appearance.Font")));
			this.textEditActivationCode.Properties.Appearance.Options.UseFont = true;
			this.textEditActivationCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textEditActivationCode.TextChanged += new System.EventHandler(this.textEditActivationCode_TextChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			this.labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl9.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// textEditInstallationId
			// 
			this.textEditInstallationId.Bold = false;
			resources.ApplyResources(this.textEditInstallationId, "textEditInstallationId");
			this.textEditInstallationId.Name = "textEditInstallationId";
			this.textEditInstallationId.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditInstallationId.Properties.Appearance.Font")));
			this.textEditInstallationId.Properties.Appearance.Options.UseFont = true;
			this.textEditInstallationId.Properties.ReadOnly = true;
			this.textEditInstallationId.Enter += new System.EventHandler(this.textEditInstallationId_Enter);
			// 
			// labelControl10
			// 
			this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// wizardPageFinish
			// 
			this.wizardPageFinish.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("wizardPageFinish.Appearance.PageClient.BackColor")));
			this.wizardPageFinish.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageFinish.Controls.Add(this.checkEditActivateLater);
			this.wizardPageFinish.Controls.Add(this.checkEditProceedWithActivation);
			this.wizardPageFinish.Controls.Add(this.lblActivationHintAfterLicensing);
			this.wizardPageFinish.Controls.Add(this.lblSuccessText);
			resources.ApplyResources(this.wizardPageFinish, "wizardPageFinish");
			this.wizardPageFinish.Name = "wizardPageFinish";
			// 
			// checkEditActivateLater
			// 
			resources.ApplyResources(this.checkEditActivateLater, "checkEditActivateLater");
			this.checkEditActivateLater.Name = "checkEditActivateLater";
			this.checkEditActivateLater.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditActivateLater.Properties.Appearance.Font")));
			this.checkEditActivateLater.Properties.Appearance.Options.UseFont = true;
			this.checkEditActivateLater.Properties.AutoWidth = true;
			this.checkEditActivateLater.Properties.Caption = resources.GetString("checkEditActivateLater.Properties.Caption");
			this.checkEditActivateLater.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditActivateLater.Properties.RadioGroupIndex = 1;
			this.checkEditActivateLater.CheckedChanged += new System.EventHandler(this.checkEditActivateLater_CheckedChanged);
			// 
			// checkEditProceedWithActivation
			// 
			resources.ApplyResources(this.checkEditProceedWithActivation, "checkEditProceedWithActivation");
			this.checkEditProceedWithActivation.Name = "checkEditProceedWithActivation";
			this.checkEditProceedWithActivation.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProceedWithActivation.Properties.Appearance.Font")));
			this.checkEditProceedWithActivation.Properties.Appearance.Options.UseFont = true;
			this.checkEditProceedWithActivation.Properties.AutoWidth = true;
			this.checkEditProceedWithActivation.Properties.Caption = resources.GetString("checkEditProceedWithActivation.Properties.Caption");
			this.checkEditProceedWithActivation.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditProceedWithActivation.Properties.RadioGroupIndex = 1;
			this.checkEditProceedWithActivation.TabStop = false;
			this.checkEditProceedWithActivation.CheckedChanged += new System.EventHandler(this.checkEditProceedWithActivation_CheckedChanged);
			// 
			// lblActivationHintAfterLicensing
			// 
			this.lblActivationHintAfterLicensing.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblActivationHintAfterLicensing.Appearance.Font")));
			this.lblActivationHintAfterLicensing.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblActivationHintAfterLicensing.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.lblActivationHintAfterLicensing, "lblActivationHintAfterLicensing");
			this.lblActivationHintAfterLicensing.Name = "lblActivationHintAfterLicensing";
			// 
			// lblSuccessText
			// 
			this.lblSuccessText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSuccessText.Appearance.Font")));
			this.lblSuccessText.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblSuccessText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.lblSuccessText, "lblSuccessText");
			this.lblSuccessText.Name = "lblSuccessText";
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
			// backgroundWorkerActivation
			// 
			this.backgroundWorkerActivation.WorkerReportsProgress = true;
			this.backgroundWorkerActivation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerActivation_DoWork);
			this.backgroundWorkerActivation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerActivation_ProgressChanged);
			this.backgroundWorkerActivation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerActivation_RunWorkerCompleted);
			// 
			// imageCollection
			// 
			resources.ApplyResources(this.imageCollection, "imageCollection");
			this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
			this.imageCollection.Images.SetKeyName(0, "tick.png");
			this.imageCollection.Images.SetKeyName(1, "minus-circle.png");
			// 
			// LicensingSkinnedWizardForm
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LicensingSkinnedWizardForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.myWizardTopHeaderPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicensingSkinnedWizardForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicensingWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.LicensingWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateOnlineAfterLicensing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditBuyNow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyValid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenseKey.Properties)).EndInit();
			this.wizardPageActivationTypeChooser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateEmailTelephone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateOnline.Properties)).EndInit();
			this.wizardPageActivation.ResumeLayout(false);
			this.wizardPageActivationManual.ResumeLayout(false);
			this.wizardPageActivationManual.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.linkSendMail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCodeValid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditActivationCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditInstallationId.Properties)).EndInit();
			this.wizardPageFinish.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateLater.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditProceedWithActivation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageFinish;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageActivationTypeChooser;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageActivation;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage wizardPageActivationManual;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
		private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit hyperLinkEditBuyNow;
		private SolsaRel.Skinning.CustomButton.MySimpleButton btnCreateFreewareLicense;
		private System.Windows.Forms.PictureBox pictureBoxKeyValid;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelActivationStatus;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelLicensedVersion;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textEditLicenseKey;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonConfigureProxyServer;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditActivateEmailTelephone;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditActivateOnline;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl lblActivationHint;
		private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx wizardProgressUserControlEx;
		private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit linkSendMail;
		private System.Windows.Forms.PictureBox pictureBoxCodeValid;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl lblActivationCodeStatus;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textEditActivationCode;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl7;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textEditInstallationId;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl10;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditActivateLater;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProceedWithActivation;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl lblActivationHintAfterLicensing;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl lblSuccessText;
		private System.ComponentModel.BackgroundWorker backgroundWorkerActivation;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditActivateOnlineAfterLicensing;
		private DevExpress.Utils.ImageCollection imageCollection;

		#endregion
	}

	#endregion
}
