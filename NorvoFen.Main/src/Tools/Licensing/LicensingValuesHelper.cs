using System.Collections.Generic;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Tools.Licensing
{
    /// <summary>
    /// Values sent along with licence and update calls, taken from what the program already
    /// knows. They only inform the server; nothing here checks or grants a licence.
    /// </summary>
    internal static class LicensingValuesHelper
    {
        /// <summary>
        /// With <paramref name="blockTracking"/> set, the values that identify the user or the
        /// machine (licence key hash, hardware and installation ID) are left out.
        /// </summary>
        public static Dictionary<string, string> GetAdditionalValues(bool blockTracking, WebProject wp = null)
        {
            var lm = LicenseManager.Instance;
            var result = new Dictionary<string, string>
            {
                [@"app-version"] = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                [@"version-name"] = lm.CurrentVersionName ?? string.Empty,
                [@"version-type"] = lm.CurrentVersion?.VersionType.ToString() ?? string.Empty,
                [@"website-url"] = getWebsiteUrl(wp ?? MainHost.Instance?.Project)
            };

            if (!blockTracking)
            {
                result[@"license-key-hash"] = lm.LicenseKeyHash ?? string.Empty;
                result[@"hardware-id"] = lm.CurrentHardwareID ?? string.Empty;
                result[@"installation-id"] = lm.CurrentInstallationID ?? string.Empty;
            }

            return result;
        }

        /// <summary>
        /// The website address set in the open project's general settings, empty without a
        /// project. <paramref name="key"/> names the value the caller sends it under; it does not
        /// change the address.
        /// </summary>
        public static string GetWebsiteUrl(string key)
        {
            return getWebsiteUrl(MainHost.Instance?.Project);
        }

        private static string getWebsiteUrl(WebProject wp)
        {
            return wp?.SettingsGeneral?.WwwAddress ?? string.Empty;
        }
    }
}
