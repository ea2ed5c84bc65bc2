/*
 * Shows a closing dialog to users of the free version, or whenever the app setting
 * FreewareExitForm.forceShow is true, but not while the host is being forced to exit or runs a
 * nonblocking GUI. wantShow makes that decision, and CheckShow acts on it. CheckShow shows a plain
 * form when the web server check fails and a browser-based form otherwise, either modally under
 * the owner or in its own message loop.
 */
using EltaTor.Common;
using NorvoFen.LicensingV16;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Tools.Licensing
{
    internal static class FreewareExitController
    {
        private static bool wantShow
        {
            get
            {
                AppHost.MainHost h = AppHost.MainHost.Instance;

                return (!h.ForcedApplicationExit)
                       && (!h.IsNonblockingGui)
                       &&((LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Free) || ConvertHelper.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FreewareExitForm.forceShow"]));
            }
        }
        public static void CheckShow(System.Windows.Forms.IWin32Window owner)
        {
            if (wantShow)
            {
                System.Windows.Forms.Form frm;
                // The browser-based form is only created after this server check succeeds.
                if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false, false))
                {
                    frm = new FreewareExitForm();
                }
                else
                {
                    frm = new FreewareExitCefWebForm();
                }
                // The using block disposes whichever form was chosen once it has closed.
                using (frm)
                {
                    if (owner != null)
                    {
                        frm.ShowDialog(owner);
                    }
                    else
                    {
                        // With no owner window, Application.Run starts a message loop on this
                        // thread and returns only when the form closes.
                        System.Windows.Forms.Application.Run(frm);
                    }
                }
            }
        }
    }
}
