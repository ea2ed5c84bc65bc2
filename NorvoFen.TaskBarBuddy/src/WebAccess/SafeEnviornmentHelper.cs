/*
 * Builds the environment record attached to backend calls. It holds the license key and hardware
 * ID from LicenseManager, the runtime and OS version strings, the build date and version, the
 * current culture and UI culture LCIDs, and an installation ID. UsedUILanguage2 is fixed to "de"
 * whatever the culture fields hold. The installation ID comes from an id.bin file beside the
 * executing assembly if that file holds non-blank text. Otherwise it comes from the value stored
 * under UniqueInstallationID in the global settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using ZetaLongPaths;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class SafeEnviornmentHelper
    {
        /// <summary>
        ///     Hier die sicheren Umgebungsdaten ...
        /// </summary>
        public static NorvoFenBuddySafeApplicationEnvironmentInformation
            GetSafeApplicationEnvironmentInformation() =>
            new NorvoFenBuddySafeApplicationEnvironmentInformation
            {
                LicenseKey = LicenseManager.Instance.CurrentKey,
                NetVersion = Environment.Version.ToString(),
                UsedUILanguage2 = "de",
                VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                OS = Environment.OSVersion.VersionString,
                UniqueInstallationID = UniqueInstallationID,
                PCID = LicenseManager.Instance.CurrentHardwareID,
            };

        /// <summary>
        ///     Liefert die eindeutige ID der Installation.
        /// </summary>
        public static string UniqueInstallationID
        {
            // Nothing is cached, so each read checks the file system again.
            get
            {
                if (ZlpIOHelper.FileExists(uniqueIDFilePath))
                {
                    var existingValue = ZlpIOHelper.ReadAllText(uniqueIDFilePath);
                    if (!string.IsNullOrWhiteSpace(existingValue))
                    {
                        // Trimming strips surrounding whitespace and line breaks, for example
                        // "abc\r\n" becomes "abc".
                        return existingValue.Trim();
                    }
                }
                // Used when the file is missing or blank. RestoreValue receives null as its
                // default.
                return
                    ConvertHelper.ToString(PersistanceHelper.RestoreValue(TbbGlobalSettings.GetGlobal(),
                        "UniqueInstallationID", null));
            }
        }

        private static string uniqueIDFilePath
        {
            // Takes the folder of this assembly's own file, which is not necessarily the folder of
            // the running executable.
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "id.bin"); }
        }

    }
}
