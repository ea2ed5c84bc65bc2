/*
 * Builds the environment snapshot sent with each backend ping. It holds the license key and
 * hardware ID from LicenseManager, the runtime and OS versions, a fixed UI language of de, the
 * build date and version, the current culture LCIDs and an installation ID. The installation ID
 * comes from an id.bin file next to the executing assembly when that file holds non-blank text.
 * Otherwise it comes from the global settings store.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using ZetaLongPaths;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.LicensingV15;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class SafeEnviornmentHelper
    {
        public static BackendCommunication.NorvoFenBuddySafeApplicationEnvironmentInformation GetSafeApplicationEnvironmentInformation()
        {
            return  new BackendCommunication.NorvoFenBuddySafeApplicationEnvironmentInformation
            {
                LicenseKey = LicenseManager.Instance.CurrentKey,
                NetVersion = Environment.Version.ToString(),
                OS = Environment.OSVersion.VersionString,
                UsedUILanguage2 = "de",
                VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                
                CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                UniqueInstallationID = UniqueInstallationID,
                PCID = LicenseManager.Instance.CurrentHardwareID
            };
        }

        public static string UniqueInstallationID
        {
            get
            {
                // The file is read on every access with no caching. Its content is trimmed, and
                // blank content falls through to the stored setting.
                if (ZlpIOHelper.FileExists(uniqueIDFilePath))
                {
                    var v = ZlpIOHelper.ReadAllText(uniqueIDFilePath);
                    if (!string.IsNullOrWhiteSpace(v))
                        return v.Trim();
                }

                // Fallback read from TbbGlobalSettings under the key UniqueInstallationID, with
                // null passed to RestoreValue as the default.
                return ConvertHelper.ToString(PersistanceHelper.RestoreValue(TbbGlobalSettings.GetGlobal(), "UniqueInstallationID", null));
            }
        }

        private static string uniqueIDFilePath
        {
            get
            {
                // Uses the location of the assembly containing this code, so the file is looked up
                // next to it rather than in the working directory.
                var dirName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                return Path.Combine(dirName, "id.bin");
            }
        }
    }
}
