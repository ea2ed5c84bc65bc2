/*
 * Deactivates the product license from the UI. CanDeactivate tells whether deactivation applies,
 * QueryConfirmDeactivate asks the user, and Deactivate does the work. Deactivate runs the license
 * manager call in a background worker behind a progress display and stores any exception in a
 * local. Afterwards it either reports success and exits the application or shows the error text.
 * The private callback gives the licensing code the proxy held by WebServiceManager.
 */
using System;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.Specialized.MessageBox;
using System.Windows.Forms;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.LicensingV11;
using System.Net;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Properties;


namespace NorvoFen.Main.UI.Tools
{
    /// <summary />    
    internal static class LicenseDeactivationUIController
    {
        /// <summary />        
        public static bool QueryConfirmDeactivate()
        {
            // The default button is the second one (No, relabelled Cancel), so pressing Enter does
            // not deactivate. Only an explicit Yes returns true; closing the box any other way
            // gives false.
            return MainHost.Current.MessageBoxShow(
                new MyMessageBoxInformation
                {
                    Owner = MainHost.IntelligentActiveForm,
                    Text = Resources.SR_QueryConfirmDeactivateLicense,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, Resources.SR_Deactivate)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)
                ) == DialogResult.Yes;
        }

        /// <summary />                                
        public static void Deactivate()
        {
            // Set by the worker delegate and read only after the using block ends; null there
            // means the deactivation call returned without throwing.
            Exception exception = null;

            using (new BackgroundWorkerLongProgressGui(
                new BackgroundWorkerLongProgressGuiParameters
                {
                    Host = MainHost.Current,
                    OwnerForm = MainHost.IntelligentActiveForm,
                    Worker = delegate(object sender3, System.ComponentModel.DoWorkEventArgs e3)
                                 {
                                     // The exception is caught here instead of being left to the
                                     // worker, so the outcome can be turned into a message by the
                                     // code after the using block.
                                     try
                                     {
                                         MainHost.Current.LicenseManager.DeactivateLicense(
                                             new LicensingCallback());
                                     }
                                     catch (Exception ex)
                                     {
                                         exception = ex;                                       
                                     }
                                 },
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    CancellationMode = ProgressCancellationMode.CancelAsapCallbackNeeded
                }))
            {
            }

            if (exception == null)
            {
                // On success the single button is relabelled Exit, since the application is shut
                // down as soon as the box is dismissed.
                MainHost.Current.MessageBoxShow(
                    new MyMessageBoxInformation
                    {
                        Owner = MainHost.IntelligentActiveForm,
                        Text = Resources.SR_LicenseSuccessfullyDeactivated,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Information,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }.SetButtonText(DialogResult.OK, Resources.SR_Exit)
                    );
                ((RuntimeBaseHost)MainHost.Current).ForcedApplicationExit = true;
                // ForcedApplicationExit is set on the host before this call; the cast to
                // RuntimeBaseHost throws if the host is of another type.
                Application.Exit();
            }
            else
            {
                // The error case keeps the application running; the text built from the exception
                // is shown as an error message.
                string exceptionText = LicensingSkinnedWizardForm.GetExceptionText(exception, false);
                MainHost.Current.MessageBoxShow(                        
                    new MyMessageBoxInformation
                    {
                        Owner = MainHost.IntelligentActiveForm,
                        Text = exceptionText,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Error
                    }
                    );
            }
        }

        /// <summary />        
        public static bool CanDeactivate
        {
            get
            {
                LicenseManager licenseManager = MainHost.Current.LicenseManager;
                // All three must hold: not an evaluation version, a valid key, and a key already
                // activated. Evaluation stops at the first check that fails.
                return licenseManager.CurrentVersion.VersionType != VersionTypes.EvaluationVersion
                    && licenseManager.IsLicenseKeyValid
                    && licenseManager.IsLicenseKeyActivated;                
            }
        }

        // ReSharper disable UnusedMember.Local
        private sealed class LicensingCallback : ILicensingCallback
        {
            /// <summary>
            /// Licensing web calls use the proxy held by WebServiceManager, the same one the proxy
            /// dialog in ProxyProtect updates.
            /// </summary>
            IWebProxy ILicensingCallback.GetProxy()
            {
                return WebServiceManager.Current.WebProxy;
            }

            /// <summary>
            /// Progress reports from the licensing code are received and dropped.
            /// </summary>
            void ILicensingCallback.LicenseActivationProgress(
                    LicenseManager sender, LicenseActivationProgressEventArgs args)
            {                
            }
        }
        // ReSharper restore UnusedMember.Local
    }
}
