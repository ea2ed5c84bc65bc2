/*
 * Lets the user sign in to the online modules service with an e-mail address and password,
 * prefilled on load from the web project's general settings. Each text change calls
 * PerformUpdateUI, and DoUpdateUI enables the log-in button only for a valid-looking address and a
 * non-blank password. Clicking log-in authenticates through the web service. On success it saves
 * the entered values and the returned user ID to the settings and stores them. On failure it keeps
 * the dialog open and shows an error.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.NorvoFenOnlineModules;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Project.Accounting
{
    public partial class OnlineModulesLoginForm : DevExpressXtraFormBase
    {
        #region Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineModulesLoginForm"/> class.
        /// </summary>
        public OnlineModulesLoginForm()
        {
            // This hooks up the Load, TextChanged, Click and OpenLink handlers below, so it must
            // run before the form is shown.
            InitializeComponent();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Handles the Load event of the OnlineModulesLoginForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnlineModulesLoginForm_Load(object sender, EventArgs e)
        {
            CenterToParent();

            // The saved user name and password fill the fields, so a returning user can log in
            // again without retyping.
            this.emailAddressTextBox.Text =
                MainHost.Current.WebProject.SettingsGeneral.NorvoFenOnlineModulesUserName;
            this.passwordTextBox.Text =
                MainHost.Current.WebProject.SettingsGeneral.NorvoFenOnlineModulesPassword;
        }

        /// <summary>
        /// Called when [UI update].
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The guards below skip the button update in the designer, while the host is exiting,
            // and when the controller rejects this update.
            if (DesignMode) {
                return;
            }

            if (((RuntimeBaseHost)MainHost.Current).IsExiting) {
                return;
            }

            if (!UuiController.ShouldProcess(information)) {
                return;
            }

            base.DoUpdateUI(information);

            // enable/disable buttons based on form field content
            this.buttonLogIn.Enabled =
                StringHelper.IsValidEMailAddress(this.emailAddressTextBox.Text.Trim()) &&
                this.passwordTextBox.Text.Trim().Length > 0;
        }

        private void buttonLogIn_Click(object sender, EventArgs e)
        {
            // go!
            ProducerV8 producerOnlineModulesWS = WebServiceManager.Current.NorvoFenOnlineModulesWS;
            // The web service receives trimmed values, but the settings later store the untrimmed
            // text from the boxes.
            AuthenticationInformation authenticationInformation = new AuthenticationInformation()
            {
                ApiKey = "<ONLINE_MODULES_API_KEY>",
                Email = this.emailAddressTextBox.Text.Trim(),
                Password = this.passwordTextBox.Text.Trim()
            };

            AuthenticationResult result =
                producerOnlineModulesWS.AuthenticateUser(authenticationInformation);
            // DialogResult OK closes the dialog once this handler returns.
            if (result.Success) {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                MainHost.Current.WebProject.SettingsGeneral.NorvoFenOnlineModulesUserName =
                    this.emailAddressTextBox.Text;
                MainHost.Current.WebProject.SettingsGeneral.NorvoFenOnlineModulesPassword =
                    this.passwordTextBox.Text;
                // The user ID returned by the service is kept as text in the login token setting.
                MainHost.Current.WebProject.SettingsGeneral.NorvoFenOnlineModulesLoggedInUserToken =
                    result.UserID.ToString();
                // Store writes the three changed settings, so they persist beyond this form.
                MainHost.Current.WebProject.SettingsGeneral.Store();
            } else {
                // not correct - ask again
                DialogResult = System.Windows.Forms.DialogResult.None;
                // The button's own DialogResult is OK, so the line above resets it to None.
                // Without that reset the form would close after a failed login; with it, the
                // message appears and the user can try again.
                MainHost.Current.MessageBoxShow(this,
                    Resources.
                        SR_OnlineModulesLoginForm_buttonLogInClick_AdressAndPasswordYouEnteredAndTryAgain,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void emailAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            // A null argument asks for a full UI update, which re-evaluates whether the log-in
            // button is enabled.
            PerformUpdateUI(null);
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void lostPasswordLinkLabel_LinkClicked(object sender, OpenLinkEventArgs openLinkEventArgs)
        {
            // The lost-password link runs a host command named by a string instead of opening a
            // link directly.
            MainHost.Current.ExecuteOnlineCommand("OnlineModulesLostPassword");
        }

        #endregion
    }
}
