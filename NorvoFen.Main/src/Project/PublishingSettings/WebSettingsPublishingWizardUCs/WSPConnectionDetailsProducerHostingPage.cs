/*
 * A wizard page that edits the producer-hosting part of a WebPublishingServer, which the host
 * assigns through PublishingServer before calling Initialize. Initialize loads the stored settings
 * into the controls, refreshes the UI and then hides the account fields, which keep the stored
 * credentials. OnWantNext checks the optional subdomain with the hosting validator and only then
 * writes the controls back into the shared server object. The test and cleanup buttons work on a
 * fresh WebPublishingServer that storeToPublishingServerObject fills from the current control
 * values, so the stored item is not changed. Proxy settings live in the application-wide
 * WebServiceManager, and every server object built here copies them from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using EltaTor.WinForms.Common;
using TordaLor.ClientRuntime;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
   /// <summary>
   /// The wizard drives this page through IWspWizardPageContent: it sets PublishingServer and
   /// WwwAddressHolder, calls Initialize, asks OnWantNext before it leaves the page, and can call
   /// ValidateContent for a syntax-only check.
   /// </summary>
   public class WSPConnectionDetailsProducerHostingPage :
      DevExpressXtraUserControlBase,
      IWspWizardPageContent
   {
      /// <summary>
      /// The item this page edits. FillItemToControls, FillControlsToItem and
      /// storeToPublishingServerObject all read it, so it must be set before Initialize and before
      /// any button is clicked.
      /// </summary>
      private WebPublishingServer _currentPublishingServer;
      private MySimpleButton buttonTestFtpConnection;
      private MyTextEdit textBoxPassword;
      private MyLabelControl passwordLabel;
      private MyTextEdit textBoxEMailAddress;
      private MyLabelControl emailLabel;
      private MySimpleButton buttonConfigureProxyServer;
      private MyLabelSmallControl accountHintLabel;
      private MySimpleButton buttonCleanupRemoteData;
      private Panel panel2;
      private MyCheckEdit expect100ContinueCheckBox;
      private MyLabelControl myLabelControl2;
      private MyLabelControl myLabelControl1;
      private MyTextEdit subdomainTextEdit;
      /// <summary>
      /// The designer container, released in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Only builds the controls. No settings are loaded until Initialize runs.
      /// </summary>
      public WSPConnectionDetailsProducerHostingPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Order matters here: lists are filled, then values are loaded into the controls, then the
      /// UI state is refreshed from those values.
      /// </summary>
      public void Initialize()
      {
         InitiallyFillLists();
         // Controls are filled before the account fields are hidden. The hidden e-mail and
         // password boxes still hold the stored credentials, and FillControlsToItem writes them
         // back unchanged.
         FillItemToControls();

         // The refresh runs after the controls are filled, so the cleanup button's visibility
         // reflects the loaded credentials.
         base.PerformUpdateUI(null);
         subdomainTextEdit.Focus();
         hideAccountControls();
      }

      /// <summary>
      /// The delta is the checkbox's designer Top minus the e-mail box's Top (146 - 47 = 99). It
      /// must be read before anything moves. The checkbox and the three buttons then shift up by
      /// that amount (146 to 47, 185 to 86). Calling this twice would move them up again.
      /// </summary>
      private void hideAccountControls()
      {
         int delta =
            expect100ContinueCheckBox.Top - textBoxEMailAddress.Top;

         emailLabel.Visible =
            false;
         textBoxEMailAddress.Visible =
            false;
         passwordLabel.Visible =
            false;
         textBoxPassword.Visible =
            false;
         accountHintLabel.Visible =
            false;

         expect100ContinueCheckBox.Top -=
            delta;

         buttonConfigureProxyServer.Top -=
            delta;
         buttonTestFtpConnection.Top -=
            delta;
         buttonCleanupRemoteData.Top -=
            delta;
      }

      /// <summary>
      /// Returning false keeps the wizard on this page. doValidateSubdomain has already told the
      /// user why.
      /// </summary>
      public bool OnWantNext()
      {
         // The item is updated only after the subdomain check passes, so a rejected page leaves
         // the stored settings as they were.
         if (doValidateSubdomain())
         {
            FillControlsToItem();
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// An empty or whitespace subdomain is accepted with no server check, because the field is
      /// optional. A scratch WebPublishingServer carries the entered values, so
      /// _currentPublishingServer is untouched until OnWantNext succeeds.
      /// </summary>
      private bool doValidateSubdomain()
      {
         if (string.IsNullOrWhiteSpace(subdomainTextEdit.Text))
         {
            return true;
         }

         // The scratch object takes the current project, and storeToPublishingServerObject gives
         // it the typed values, including the trimmed subdomain, for the validator.
         WebPublishingServer ps = new WebPublishingServer(MainHost.Instance.Project);
         storeToPublishingServerObject(ps);

         // The result picks one of three paths: success, failure with alternative subdomains, or
         // plain failure.
         HostingSubdomainAvailabilityResult result =
            NorvoFen.RuntimeBusinessLogic.Publishing.ProducerHosting.ProducerHostingSubdomainValidationController.Validate(ps);

         if (result.IsSuccess)
         {
            // On success the field takes the subdomain returned by the validator. That value can
            // differ from what was typed.
            subdomainTextEdit.Text = result.DesiredSubdomain;

            return true;
         }
         else if (result.AlternativeSubdomains != null &&
                  result.AlternativeSubdomains.Length != 0)
         {
            // A non-empty AlternativeSubdomains array only selects this branch. The value the user
            // accepts is result.DesiredSubdomain. The dialog shows the validator's message plus a
            // note. No is the default button, so Enter declines.
            MyMessageBoxInformation mmbi =
               new MyMessageBoxInformation()
               {
                  Owner = this,
                  Text = $"{result.Message?.Trim()}{Environment.NewLine}{Environment.NewLine}Ihre Subdomain wird jetzt angepasst.",
                  Caption = RuntimeBaseConfiguration.ApplicationTitle,
                  Buttons = MessageBoxButtons.YesNo,
                  Icon = MessageBoxIcon.Asterisk,
                  DefaultButton = MessageBoxDefaultButton.Button2
               }
               .SetButtonText(DialogResult.Yes, "Ja, gerne")
               .SetButtonText(DialogResult.No,  Resources.SR_Cancel);

            DialogResult d = MainHost.Instance.MessageBoxShow(mmbi);

            // Yes puts the proposed subdomain into the field and lets the caller go on, without
            // validating it again.
            if (d == DialogResult.Yes)
            {
               subdomainTextEdit.Text = result.DesiredSubdomain;
               subdomainTextEdit.Focus();

               return true;
            }
            else
            {
               // Declining leaves the typed text in place and returns focus so the user can edit
               // it.
               subdomainTextEdit.Focus();

               return false;
            }
         }
         else
         {
            // No alternatives were offered, so the user can only acknowledge the message and the
            // page is blocked. A null Message gives a null Text through the ?. operator.
            MainHost.Instance.MessageBoxShow(
               new MyMessageBoxInformation()
               {
                  Owner = this,
                  Text = result.Message?.Trim(),
                  Caption = RuntimeBaseConfiguration.ApplicationTitle,
                  Buttons = MessageBoxButtons.OK,
                  Icon = MessageBoxIcon.Exclamation,
                  DefaultButton = MessageBoxDefaultButton.Button2
               });

            subdomainTextEdit.Focus();

            return false;
         }
      }

      /// <summary>
      /// The setter stores the reference and does not reload the controls. FillItemToControls or
      /// Initialize must run after a new object is assigned.
      /// </summary>
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public WebPublishingServer PublishingServer
      {
         get { return _currentPublishingServer; }
         set { _currentPublishingServer = value; }
      }

      /// <summary>
      /// Explicit interface member set by the wizard. The cleanup button passes it to the deletion
      /// call, but the test button takes the address holder from the hosting form instead.
      /// </summary>
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

      /// <summary>
      /// Exits early in the designer, while the application is exiting, or when
      /// UuiController.ShouldProcess rejects the request. Only after these checks does the base
      /// update run and the cleanup button's visibility get set.
      /// </summary>
      public override void DoUpdateUI(UpdateUIInformation information)
      {
         if (DesignModeHelper.IsDesignMode)
         {
            return;
         }

         if (MainHost.Instance.IsExiting)
         {
            return;
         }

         if (!UuiController.ShouldProcess(information))
         {
            return;
         }

         base.DoUpdateUI(information);

         // The cleanup button is shown only when both e-mail and password are non-blank after
         // trimming. The account fields are hidden, so this depends on the stored credentials.
         buttonCleanupRemoteData.Visible =
            !string.IsNullOrEmpty(textBoxEMailAddress.Text.Trim()) &&
            !string.IsNullOrEmpty(textBoxPassword.Text.Trim());
      }

      /// <summary>
      /// Loads the credentials, the Expect-100-Continue flag and the subdomain. Protocol, upload
      /// style and proxy have no controls here. storeToPublishingServerObject sets those from other
      /// sources.
      /// </summary>
      public override void FillItemToControls()
      {
         if (DesignModeHelper.IsDesignMode)
         {
            return;
         }

         base.FillItemToControls();

         textBoxEMailAddress.Text =
            _currentPublishingServer.ProducerHostingSettings.UserName;

         textBoxPassword.Text =
            _currentPublishingServer.ProducerHostingSettings.Password;

         expect100ContinueCheckBox.Checked =
            _currentPublishingServer.ProducerHostingSettings.Expect100Continue;

         subdomainTextEdit.Text =
            _currentPublishingServer.ProducerHostingSettings.DesiredSubdomain;
      }

      /// <summary>
      /// No subdomain check happens here. OnWantNext runs doValidateSubdomain before calling this.
      /// </summary>
      public override void FillControlsToItem()
      {
         base.FillControlsToItem();

         storeToPublishingServerObject(_currentPublishingServer);
      }

      /// <summary>
      /// The dialog starts with the current global proxy.
      /// </summary>
      private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
      {
         using (ConfigureWebServiceProxyServerForm d = new ConfigureWebServiceProxyServerForm())
         {
            d.IsStandalone = true;
            d.SetProxySettings(WebServiceManager.Current.WebProxy);
            d.CanCenterToParent = true;

            if (d.ShowDialog(this) == DialogResult.OK)
            {
               // The proxy change is applied globally, and only when the dialog returns OK.
               WebServiceManager.Current.SetProxySettings(
                  d.WebProxy);
            }
         }
      }

      /// <summary>
      /// Validation can show its own dialogs and return early, so the test form opens only for an
      /// accepted subdomain.
      /// </summary>
      private void buttonTestFtpConnection_Click(object sender, EventArgs e)
      {
         // This object is filled after doValidateSubdomain runs, which may adjust the subdomain.
         WebPublishingServer ps =
            new WebPublishingServer(MainHost.Instance.Project);

         // The hosting form must implement IWwwAddressHolder, or this cast throws.
         IWwwAddressHolder ah =
            ((IWwwAddressHolder)this.FindForm());

         if (!doValidateSubdomain())
         {
            return;
         }

         storeToPublishingServerObject(ps);

         // The test form runs modally with the scratch object, so the result of a test is not
         // stored.
         using (TestConnectionForm t = new TestConnectionForm())
         {
            t.Initialize(ps, ah);

            t.ShowDialog(this);
         }
      }

      /// <summary>
      /// Writes the control values into the given server object. Every string but the password is
      /// trimmed. The server name is the e-mail address and the server folder is always empty. The
      /// protocol is copied from the current server, so _currentPublishingServer must be set
      /// before any caller runs.
      /// </summary>
      private void storeToPublishingServerObject(
         WebPublishingServer publishingServer)
      {
         // The upload block style is reset to Default on every store, whatever the target object
         // held before.
         publishingServer.UploadBlockStyle =
            WebPublishingProtocolUploadBlockStyle.Default;
         publishingServer.WebPublishingProtocol =
            _currentPublishingServer.WebPublishingProtocol;
         publishingServer.ServerFolder =
            string.Empty;
         publishingServer.ProducerHostingSettings.UserName =
            textBoxEMailAddress.Text.Trim();
         publishingServer.ProducerHostingSettings.Password =
            textBoxPassword.Text;
         publishingServer.ProducerHostingSettings.Expect100Continue =
            expect100ContinueCheckBox.Checked;
         publishingServer.ProducerHostingSettings.DesiredSubdomain =
            subdomainTextEdit.Text.Trim();

         // The proxy comes from the application-wide WebServiceManager, not from this page.
         publishingServer.ProducerHostingSettings.SetProxySettings(
            WebServiceManager.Current.WebProxy);

         // The e-mail address, trimmed, is used as the server name as well as the user name.
         publishingServer.ServerName = textBoxEMailAddress.Text.Trim();
      }

      /// <summary>
      /// This checks only the syntax of the login values. No server is contacted.
      /// </summary>
      public bool ValidateContent()
      {
         bool isOkay =
            NorvoFenOnlineModulesLoginController.IsSyntacticallyCorrect(
               new AdHocNorvoFenOnlineModulesLoginInfo(
                  textBoxEMailAddress.Text.Trim(),
                  textBoxPassword.Text.Trim()));

         return isOkay;
      }

      /// <summary>
      /// The button is visible only while both credential fields hold non-blank text (see
      /// DoUpdateUI), and it removes all data on the hosting server for the typed account.
      /// </summary>
      private void buttonCleanupRemoteData_Click(object sender, EventArgs e)
      {
         MyMessageBoxInformation mmbi =
            new MyMessageBoxInformation()
            {
               Owner = this,
               Text = Resources.SR_ConfirmDeletePublicData,
               Caption = RuntimeBaseConfiguration.ApplicationTitle,
               Buttons = MessageBoxButtons.YesNo,
               Icon = MessageBoxIcon.Question,
               DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, Resources.SR_DeleteData)
            .SetButtonText(DialogResult.No,  Resources.SR_Cancel);

         // Deletion runs only after an explicit Yes. The default button is No, so pressing Enter
         // does not delete.
         if (MainHost.Instance.MessageBoxShow(mmbi) == DialogResult.Yes)
         {
            // The wait cursor covers both the deletion call and the success message, because both
            // sit inside this using block.
            using (new WaitCursor(WaitCursorOption.StartStandardCursor))
            {
               WebPublishingServer ps =
                  new WebPublishingServer(MainHost.Instance.Project);

               // Deletion uses the current control values, not the stored item.
               storeToPublishingServerObject(ps);

               // An exception from RemoveAllFromServer leaves this handler unhandled, so the
               // success message below is skipped.
               PublishingHelper.RemoveAllFromServer(
                  ps,
                  ((IWspWizardPageContent)this).WwwAddressHolder);

               // The success message is shown whenever RemoveAllFromServer returns without
               // throwing.
               MainHost.Instance.MessageBoxShow(
                  this,
                  Resources.WSPConnectionDetailsProducerHostingPage_buttonCleanupRemoteData_Success,
                  RuntimeBaseConfiguration.ApplicationTitle,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            }
         }
      }

      /// <summary>
      /// Re-runs DoUpdateUI so the cleanup button appears or hides as the e-mail changes. The
      /// subdomain box is also wired to this handler.
      /// </summary>
      private void textBoxEMailAddress_EditValueChanged(object sender, EventArgs e)
      {
         if (DesignModeHelper.IsDesignMode)
         {
            return;
         }

         PerformUpdateUI(null);
      }

      /// <summary>
      /// Same refresh for the password, since both fields decide the cleanup button's visibility.
      /// </summary>
      private void textBoxPassword_EditValueChanged(object sender, EventArgs e)
      {
         if (DesignModeHelper.IsDesignMode)
         {
            return;
         }

         PerformUpdateUI(null);
      }

      /// <summary>
      /// Disposes the designer container only when called from Dispose(), then lets the base class
      /// release the controls.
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
      /// Designer layout. hideAccountControls reads the designer Top values (e-mail 47, checkbox
      /// 146, buttons 185) at run time, so moving these controls changes how far the lower row
      /// shifts up.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsProducerHostingPage));
         this.buttonTestFtpConnection = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
         this.textBoxPassword = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
         this.passwordLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
         this.textBoxEMailAddress = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
         this.emailLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
         this.buttonConfigureProxyServer = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
         this.accountHintLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
         this.buttonCleanupRemoteData = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
         this.panel2 = new System.Windows.Forms.Panel();
         this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
         this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
         this.expect100ContinueCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
         this.subdomainTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress)).BeginInit();
         this.panel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.expect100ContinueCheckBox.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.subdomainTextEdit)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.subdomainTextEdit.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // buttonTestFtpConnection
         // 
         this.buttonTestFtpConnection.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         this.buttonTestFtpConnection.Appearance.Options.UseFont = true;
         this.buttonTestFtpConnection.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
         this.buttonTestFtpConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonTestFtpConnection.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         this.buttonTestFtpConnection.InternalImageOffset = new System.Drawing.Point(0, 0);
         this.buttonTestFtpConnection.Location = new System.Drawing.Point(122, 185);
         this.buttonTestFtpConnection.Name = "buttonTestFtpConnection";
         this.buttonTestFtpConnection.Size = new System.Drawing.Size(93, 26);
         this.buttonTestFtpConnection.TabIndex = 10;
         this.buttonTestFtpConnection.Text = "&TESTEN";
         this.buttonTestFtpConnection.WantDrawFocusRectangle = true;
         this.buttonTestFtpConnection.Click += new System.EventHandler(this.buttonTestFtpConnection_Click);
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
         this.textBoxPassword.CueText = null;
         this.textBoxPassword.Location = new System.Drawing.Point(80, 84);
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.textBoxPassword.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
         this.textBoxPassword.Properties.Appearance.Options.UseForeColor = true;
         this.textBoxPassword.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
         this.textBoxPassword.Properties.AppearanceDisabled.Options.UseForeColor = true;
         this.textBoxPassword.Properties.AutoHeight = false;
         this.textBoxPassword.Properties.NullValuePrompt = null;
         this.textBoxPassword.Properties.PasswordChar = '●';
         this.textBoxPassword.Size = new System.Drawing.Size(237, 30);
         this.textBoxPassword.TabIndex = 6;
         this.textBoxPassword.EditValueChanged += new System.EventHandler(this.textBoxPassword_EditValueChanged);
         // 
         // passwordLabel
         // 
         this.passwordLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.passwordLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.passwordLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.passwordLabel.Appearance.Options.UseBackColor = true;
         this.passwordLabel.Appearance.Options.UseFont = true;
         this.passwordLabel.Appearance.Options.UseForeColor = true;
         this.passwordLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.passwordLabel.IsGrayed = false;
         this.passwordLabel.Location = new System.Drawing.Point(0, 90);
         this.passwordLabel.Name = "passwordLabel";
         this.passwordLabel.Size = new System.Drawing.Size(62, 19);
         this.passwordLabel.TabIndex = 5;
         this.passwordLabel.Text = "&Kennwort:";
         // 
         // textBoxEMailAddress
         // 
         this.textBoxEMailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
         this.textBoxEMailAddress.CueText = null;
         this.textBoxEMailAddress.Location = new System.Drawing.Point(80, 47);
         this.textBoxEMailAddress.Name = "textBoxEMailAddress";
         this.textBoxEMailAddress.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.textBoxEMailAddress.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.textBoxEMailAddress.Properties.Appearance.Options.UseFont = true;
         this.textBoxEMailAddress.Properties.Appearance.Options.UseForeColor = true;
         this.textBoxEMailAddress.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
         this.textBoxEMailAddress.Properties.AppearanceDisabled.Options.UseForeColor = true;
         this.textBoxEMailAddress.Properties.AutoHeight = false;
         this.textBoxEMailAddress.Properties.NullValuePrompt = null;
         this.textBoxEMailAddress.Size = new System.Drawing.Size(360, 30);
         this.textBoxEMailAddress.TabIndex = 4;
         this.textBoxEMailAddress.EditValueChanged += new System.EventHandler(this.textBoxEMailAddress_EditValueChanged);
         // 
         // emailLabel
         // 
         this.emailLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.emailLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.emailLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.emailLabel.Appearance.Options.UseBackColor = true;
         this.emailLabel.Appearance.Options.UseFont = true;
         this.emailLabel.Appearance.Options.UseForeColor = true;
         this.emailLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.emailLabel.IsGrayed = false;
         this.emailLabel.Location = new System.Drawing.Point(0, 52);
         this.emailLabel.Name = "emailLabel";
         this.emailLabel.Size = new System.Drawing.Size(42, 19);
         this.emailLabel.TabIndex = 3;
         this.emailLabel.Text = "&E-Mail:";
         // 
         // buttonConfigureProxyServer
         // 
         this.buttonConfigureProxyServer.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         this.buttonConfigureProxyServer.Appearance.Options.UseFont = true;
         this.buttonConfigureProxyServer.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
         this.buttonConfigureProxyServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.buttonConfigureProxyServer.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         this.buttonConfigureProxyServer.InternalImageOffset = new System.Drawing.Point(0, 0);
         this.buttonConfigureProxyServer.Location = new System.Drawing.Point(0, 185);
         this.buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
         this.buttonConfigureProxyServer.Size = new System.Drawing.Size(116, 26);
         this.buttonConfigureProxyServer.TabIndex = 9;
         this.buttonConfigureProxyServer.Text = "&PROXY-SERVER";
         this.buttonConfigureProxyServer.WantDrawFocusRectangle = true;
         this.buttonConfigureProxyServer.Click += new System.EventHandler(this.buttonConfigureProxyServer_Click);
         // 
         // accountHintLabel
         // 
         this.accountHintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
         this.accountHintLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.accountHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
         this.accountHintLabel.Appearance.Options.UseFont = true;
         this.accountHintLabel.Appearance.Options.UseForeColor = true;
         this.accountHintLabel.Appearance.Options.UseTextOptions = true;
         this.accountHintLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this.accountHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this.accountHintLabel.IsGrayed = true;
         this.accountHintLabel.Location = new System.Drawing.Point(80, 116);
         this.accountHintLabel.Name = "accountHintLabel";
         this.accountHintLabel.Size = new System.Drawing.Size(288, 13);
         this.accountHintLabel.TabIndex = 7;
         this.accountHintLabel.Text = "Kein Konto? Einfach E-Mail und ein Kennwort eingeben.";
         // 
         // buttonCleanupRemoteData
         // 
         this.buttonCleanupRemoteData.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         this.buttonCleanupRemoteData.Appearance.Options.UseFont = true;
         this.buttonCleanupRemoteData.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
         this.buttonCleanupRemoteData.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
         this.buttonCleanupRemoteData.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonCleanupRemoteData.ImageOptions.SvgImage")));
         this.buttonCleanupRemoteData.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         this.buttonCleanupRemoteData.InternalImageOffset = new System.Drawing.Point(0, 0);
         this.buttonCleanupRemoteData.Location = new System.Drawing.Point(221, 185);
         this.buttonCleanupRemoteData.Name = "buttonCleanupRemoteData";
         this.buttonCleanupRemoteData.Size = new System.Drawing.Size(26, 26);
         this.buttonCleanupRemoteData.TabIndex = 11;
         this.buttonCleanupRemoteData.TabStop = false;
         this.buttonCleanupRemoteData.ToolTip = "Alle Daten auf dem öffentlichen Webserver löschen";
         this.buttonCleanupRemoteData.WantDrawFocusRectangle = true;
         this.buttonCleanupRemoteData.Click += new System.EventHandler(this.buttonCleanupRemoteData_Click);
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.myLabelControl2);
         this.panel2.Controls.Add(this.myLabelControl1);
         this.panel2.Controls.Add(this.expect100ContinueCheckBox);
         this.panel2.Controls.Add(this.emailLabel);
         this.panel2.Controls.Add(this.subdomainTextEdit);
         this.panel2.Controls.Add(this.buttonCleanupRemoteData);
         this.panel2.Controls.Add(this.textBoxEMailAddress);
         this.panel2.Controls.Add(this.accountHintLabel);
         this.panel2.Controls.Add(this.passwordLabel);
         this.panel2.Controls.Add(this.buttonConfigureProxyServer);
         this.panel2.Controls.Add(this.textBoxPassword);
         this.panel2.Controls.Add(this.buttonTestFtpConnection);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(0, 0);
         this.panel2.Margin = new System.Windows.Forms.Padding(0);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(440, 218);
         this.panel2.TabIndex = 0;
         // 
         // myLabelControl2
         // 
         this.myLabelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.myLabelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.myLabelControl2.Appearance.Options.UseBackColor = true;
         this.myLabelControl2.Appearance.Options.UseFont = true;
         this.myLabelControl2.Appearance.Options.UseForeColor = true;
         this.myLabelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.myLabelControl2.IsGrayed = false;
         this.myLabelControl2.Location = new System.Drawing.Point(322, 5);
         this.myLabelControl2.Name = "myLabelControl2";
         this.myLabelControl2.Size = new System.Drawing.Size(118, 19);
         this.myLabelControl2.TabIndex = 2;
         this.myLabelControl2.Text = ".sitehosting.example";
         // 
         // myLabelControl1
         // 
         this.myLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.myLabelControl1.Appearance.Options.UseBackColor = true;
         this.myLabelControl1.Appearance.Options.UseFont = true;
         this.myLabelControl1.Appearance.Options.UseForeColor = true;
         this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.myLabelControl1.IsGrayed = false;
         this.myLabelControl1.Location = new System.Drawing.Point(0, 5);
         this.myLabelControl1.Name = "myLabelControl1";
         this.myLabelControl1.Size = new System.Drawing.Size(72, 19);
         this.myLabelControl1.TabIndex = 0;
         this.myLabelControl1.Text = "&Subdomain:";
         // 
         // expect100ContinueCheckBox
         // 
         this.expect100ContinueCheckBox.Location = new System.Drawing.Point(80, 146);
         this.expect100ContinueCheckBox.Name = "expect100ContinueCheckBox";
         this.expect100ContinueCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.expect100ContinueCheckBox.Properties.Appearance.Options.UseFont = true;
         this.expect100ContinueCheckBox.Properties.AutoWidth = true;
         this.expect100ContinueCheckBox.Properties.Caption = "Expect-100-Continue verwenden";
         this.expect100ContinueCheckBox.Size = new System.Drawing.Size(225, 19);
         this.expect100ContinueCheckBox.TabIndex = 8;
         this.expect100ContinueCheckBox.ToolTip = "Siehe IETF RFC 2616";
         // 
         // subdomainTextEdit
         // 
         this.subdomainTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
         this.subdomainTextEdit.CueText = "Optional";
         this.subdomainTextEdit.Location = new System.Drawing.Point(80, 0);
         this.subdomainTextEdit.Name = "subdomainTextEdit";
         this.subdomainTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.subdomainTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
         this.subdomainTextEdit.Properties.Appearance.Options.UseFont = true;
         this.subdomainTextEdit.Properties.Appearance.Options.UseForeColor = true;
         this.subdomainTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
         this.subdomainTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
         this.subdomainTextEdit.Properties.AutoHeight = false;
         this.subdomainTextEdit.Properties.NullValuePrompt = null;
         this.subdomainTextEdit.Size = new System.Drawing.Size(237, 30);
         this.subdomainTextEdit.TabIndex = 1;
         this.subdomainTextEdit.EditValueChanged += new System.EventHandler(this.textBoxEMailAddress_EditValueChanged);
         // 
         // WSPConnectionDetailsProducerHostingPage
         // 
         this.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
         this.Appearance.Options.UseBackColor = true;
         this.Appearance.Options.UseFont = true;
         this.Appearance.Options.UseForeColor = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.panel2);
         this.Name = "WSPConnectionDetailsProducerHostingPage";
         this.Size = new System.Drawing.Size(440, 218);
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress)).EndInit();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.expect100ContinueCheckBox.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.subdomainTextEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.subdomainTextEdit)).EndInit();
         this.ResumeLayout(false);

      }
   }
}
