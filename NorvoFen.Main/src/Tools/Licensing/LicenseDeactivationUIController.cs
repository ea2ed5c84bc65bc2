/*
 * Runs license deactivation from the user interface. CanDeactivate decides whether the command is
 * available, QueryConfirmDeactivate asks the user to confirm, and Deactivate calls the license
 * manager on a background worker behind a progress window. Any exception from the worker is kept
 * in a local variable and shown in an error box after the progress block ends. Otherwise a success
 * message is shown and the application exits. A nested callback gives the license manager its
 * proxy, backend URL and extra values during the call.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Tools.Licensing
{
    internal static class LicenseDeactivationUIController
    {
        public static bool CanDeactivate
        {
            get
            {
                var licenseManager = LicenseManager.Instance;
                // Deactivation is offered only when the version type is not MyProducer and the key
                // is both valid and already activated. If any one of these checks fails, the
                // result is false.
                return
                    licenseManager.CurrentVersion.VersionType != VersionTypes.MyProducer
                    && licenseManager.IsLicenseKeyValid
                    && licenseManager.IsLicenseKeyActivated;
            }
        }

        public static bool QueryConfirmDeactivate()
        {
            // Button2, which is relabelled Cancel, is the default. Pressing Enter therefore
            // declines the deactivation.
            var mb = new MyMessageBoxInformation
            {
                Owner = MainHost.GetIntelligentActiveForm(),
                Text = Resources.SR_QueryConfirmDeactivateLicense,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2,
            }
                .SetButtonText(DialogResult.Yes, Resources.SR_Deactivate)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel);
            return MainHost.Instance.MessageBoxShow(mb) == DialogResult.Yes;
        }


        public static void Deactivate()
        {
            // The worker delegate stores any exception here instead of letting it escape. The code
            // after the progress block reads this variable to choose between the error box and the
            // success path.
            Exception backgroundException = null;
            var progress = new BackgroundWorkerLongProgressGuiParameters
            {
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                CancellationMode = ProgressCancellationMode.NoCancel,
                Worker = (o, e) =>
                    {
                        try
                        {
                            LicenseManager.Instance.DeactivateLicense(new LicensingCallback());
                        }
                        catch (Exception exc)
                        {
                            backgroundException = exc;
                        }
                    }
            };
            // The using block has an empty body, and the check right after it reads
            // backgroundException. That check expects the worker to have finished by the time the
            // block ends.
            using (new BackgroundWorkerLongProgressGui(progress))
            {
            }
            if (backgroundException != null)
            {
                var exceptionText = LicensingExceptionController.GetExceptionText(backgroundException, false);
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Text = exceptionText,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Error,
                });
            }
            else
            {
                // A successful deactivation always ends with the application exiting, so the OK
                // button on this message is relabelled to say exit.
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Text = Resources.SR_LicenseSuccessfullyDeactivated,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }
                .SetButtonText(DialogResult.OK, Resources.SR_Exit)
                );

                MainHost.Instance.ForcedApplicationExit = true;
                Application.Exit();
            }
        }

        private sealed class LicensingCallback : ILicensingCallback
        {
            IWebProxy ILicensingCallback.GetProxy()
            {
                return WebServiceManager.Current.WebProxy;
            }

            string ILicensingCallback.ReplaceDefaultBackendUrl(string url)
            {
                // The url argument is ignored. Every request goes to the configured activation
                // service URL instead.
                return BackendHelper.BackendActivationServiceUrl;
            }

            /// <summary>
            /// Progress reports from the license manager are discarded here.
            /// </summary>
            void ILicensingCallback.LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args)
            {
            }


            System.Collections.Generic.Dictionary<string, string> ILicensingCallback.GetAdditionalValues()
            {
                // The extra values are built from the project that MainHost currently holds.
                return LicensingValuesHelper.GetAdditionalValues(false, MainHost.Instance.Project);
            }
        }
    }
}
