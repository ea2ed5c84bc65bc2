/*
 * Pages are swapped inside pagePanel by showPage, which also records _currentPage. next and back
 * both branch on that field, so every page change must go through showPage. Initialize has to run
 * before the form is shown, because it fills the welcome page and picks the first page. OnShown
 * then calls next at once when an automatic key was given. The form passes itself to
 * ActivateLicense as ILicensingCallback, supplying the proxy, backend URL replacement and a
 * progress display in statusLabel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Tools.Licensing
{
    /// <summary>
    /// Enters a licence key and, where the key asks for it, activates it: online through the
    /// licence server, or by hand with the activation code for the installation ID. The licence
    /// is taken over only when the licence manager accepts the key (and the activation); the dialog
    /// then closes with OK.
    /// </summary>
    public class LicensingSkinnedWizardForm : DevExpressXtraFormBase, ILicensingCallback
    {
        /// <summary>
        /// The three pages are created once and reused, so anything typed into them survives moving
        /// back and forth.
        /// </summary>
        private readonly LicensingSkinnedWizardWelcomeContentControl welcomePage = new LicensingSkinnedWizardWelcomeContentControl { Dock = DockStyle.Fill };
        private readonly LicensingSkinnedWizardActivationTypeContentControl activationTypePage = new LicensingSkinnedWizardActivationTypeContentControl { Dock = DockStyle.Fill };
        private readonly LicensingSkinnedWizardManualActivationContentControl manualActivationPage = new LicensingSkinnedWizardManualActivationContentControl { Dock = DockStyle.Fill };
        private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8) };
        private readonly Button buttonCancel = new Button { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel, AutoSize = true };
        private readonly Button buttonNext = new Button { Text = "Weiter >", AutoSize = true };
        private readonly Button buttonBack = new Button { Text = "< Zurück", AutoSize = true };
        private readonly Label statusLabel = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// Null until Initialize calls showPage; next does nothing while it matches no page.
        /// </summary>
        private Control _currentPage;
        /// <summary>
        /// True only when the caller asked for it and passed a non-empty key.
        /// </summary>
        private bool _automatic;

        public LicensingSkinnedWizardForm()
        {
            SuspendLayout();
            ClientSize = new Size(620, 440);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = RuntimeBaseConfiguration.ApplicationTitle;
            CancelButton = buttonCancel;
            // Enter advances the wizard like the Next button; Escape cancels.
            AcceptButton = buttonNext;

            // With RightToLeft flow the first control added sits at the right edge, giving Cancel,
            // Next and Back from right to left.
            buttonPanel.Controls.AddRange(new Control[] { buttonCancel, buttonNext, buttonBack });
            // Docking is laid out from the last added control, so buttonPanel takes the bottom
            // first, statusLabel sits above it, and pagePanel fills what is left.
            Controls.Add(pagePanel);
            Controls.Add(statusLabel);
            Controls.Add(buttonPanel);
            ResumeLayout(false);

            buttonNext.Click += (s, e) => next();
            buttonBack.Click += (s, e) => back();
        }

        /// <param name="exitControlAtParent">The caller ends the program when the dialog is cancelled.</param>
        /// <param name="useLicenseKey">A key to show (e.g. from a link); null for the current one.</param>
        /// <param name="automatic">Go on with the given key at once.</param>
        public void Initialize(bool exitControlAtParent, string useLicenseKey, bool automatic)
        {
            welcomePage.Init();
            activationTypePage.Init();
            manualActivationPage.Init();

            // Without a supplied key, the current licence key is shown.
            welcomePage.TextEditLicenseKeyValue = useLicenseKey ?? LicenseManager.Instance.CurrentKey;
            welcomePage.SetBuyLinkVisibility(!exitControlAtParent);
            // A request to go on automatically is dropped when no key was supplied.
            _automatic = automatic && !string.IsNullOrEmpty(useLicenseKey);
            showPage(welcomePage);
        }

        /// <summary>After the dialog: an accepted licence is kept for the next start.</summary>
        public static void NotifyOnOK(DialogResult result)
        {
            // Cancelled dialogs and invalid keys store nothing.
            if (result == DialogResult.OK && LicenseManager.Instance.IsLicenseKeyValid)
            {
                LicenseManager.Instance.StoreLicenseToPersistentStorage();
                LogCentral.Current.Info("Licence of version „{0}“ stored.", LicenseManager.Instance.CurrentVersionName);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_automatic)
            {
                next();
            }
        }

        private void showPage(Control page)
        {
            // Clear removes the page without disposing it, so the same page instance can be shown
            // again later.
            pagePanel.Controls.Clear();
            pagePanel.Controls.Add(page);
            _currentPage = page;
            buttonBack.Enabled = page != welcomePage;
            statusLabel.Text = string.Empty;
            if (page == welcomePage)
            {
                // Refreshes the page from the live licence manager, replacing any rejected-key
                // state shown earlier by next.
                welcomePage.UpdateWelcomePage(LicenseManager.Instance);
                welcomePage.SelectControl();
            }
            else if (page == manualActivationPage)
            {
                // The installation ID is read again each time the manual page opens.
                manualActivationPage.TextEditInstallationIDValue = LicenseManager.Instance.CurrentInstallationID;
            }
        }

        private void back()
        {
            // Back from the manual page returns to the activation-type page; from any other page
            // it returns to the welcome page.
            showPage(_currentPage == manualActivationPage ? (Control)activationTypePage : welcomePage);
        }

        private void next()
        {
            if (_currentPage == welcomePage)
            {
                // The key is tried on its own licence manager first, so a wrong key leaves the
                // current licence untouched.
                var key = welcomePage.TextEditLicenseKeyValue;
                var trial = new LicenseManager();
                trial.Initialize(MainHost.Instance);
                trial.SetLicenseKey(key);
                if (!trial.IsLicenseKeyValid)
                {
                    // Shows the trial manager's state, so the page reflects the rejected key while
                    // the live licence stays as it was.
                    welcomePage.UpdateWelcomePage(trial);
                    MainHost.Instance.MessageBoxShow(this, Resources.MainForm_showLicenseInformation_EnterValidKey, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // From here on the live licence manager holds the new key, even if activation is
                // later cancelled.
                LicenseManager.Instance.SetLicenseKey(key);
                // Finishes at once when the key needs no activation or is already activated.
                // Otherwise the user must pick online or manual activation.
                if (!LicenseManager.Instance.IsActivationRequired || LicenseManager.Instance.IsLicenseKeyActivated)
                {
                    finish();
                    return;
                }

                activationTypePage.SetEnableDisable(true);
                showPage(activationTypePage);
            }
            else if (_currentPage == activationTypePage)
            {
                if (activationTypePage.IsOnline())
                {
                    activateOnline();
                }
                else
                {
                    showPage(manualActivationPage);
                }
            }
            else if (_currentPage == manualActivationPage)
            {
                // A wrong code leaves the manual page open after the message, so the user can
                // correct it and try again.
                LicenseManager.Instance.SetActivationKey(manualActivationPage.ActivationCode);
                if (LicenseManager.Instance.IsLicenseKeyActivated)
                {
                    finish();
                }
                else
                {
                    MainHost.Instance.MessageBoxShow(this, Resources.ActivationCodeInvalid, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void activateOnline()
        {
            Exception error = null;
            using (new WaitCursor(this))
            {
                try
                {
                    // Passing this form as the callback routes progress text to statusLabel and
                    // supplies the proxy and backend URL replacement.
                    LicenseManager.Instance.ActivateLicense(this);
                }
                catch (Exception x)
                {
                    error = x;
                    LogCentral.Current.Warn(x, "Online activation of the licence failed.");
                }
            }

            // A call that returns without throwing is not enough; the key must also report itself
            // as activated.
            if (error == null && LicenseManager.Instance.IsLicenseKeyActivated)
            {
                finish();
                return;
            }

            // The exception text is appended on a new line only when the call threw.
            MainHost.Instance.MessageBoxShow(this, Resources.ActivationFailed + (error == null ? string.Empty : Environment.NewLine + error.Message),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void finish()
        {
            // Setting DialogResult before Close lets the caller see OK and pass it to NotifyOnOK.
            DialogResult = DialogResult.OK;
            Close();
        }

        void ILicensingCallback.LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args)
        {
            statusLabel.Text = args.Status;
            // Refresh repaints immediately instead of waiting for the message loop, which is busy
            // while ActivateLicense runs on the calling thread.
            statusLabel.Refresh();
        }

        IWebProxy ILicensingCallback.GetProxy()
        {
            // Uses the same proxy as the rest of the application's web access.
            return WebServiceManager.Current.WebProxy;
        }

        string ILicensingCallback.ReplaceDefaultBackendUrl(string url)
        {
            return BackendHelper.ReplaceDefaultBackendUrl(url);
        }

        Dictionary<string, string> ILicensingCallback.GetAdditionalValues()
        {
            // No additional values are supplied.
            return new Dictionary<string, string>();
        }
    }
}
