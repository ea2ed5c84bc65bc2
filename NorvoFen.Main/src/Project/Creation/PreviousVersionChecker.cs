/*
 * Reports whether any key from a fixed list of earlier-version registry paths exists under the
 * current user's hive, and stops at the first one found.
 */
using Microsoft.Win32;
using EltaTor.Common;
using EltaTor.Common.IO;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Project.Creation
{
    internal static class PreviousVersionChecker
    {
        public static bool CheckForPreviousVersions(Cancelable cancelable)
        {
            var versions = new[]
                           {
                               "Software\\NorvoFen 14",
                               "Software\\NorvoFen 13",
                               "Software\\NorvoFen 12.5",
                               "Software\\NorvoFen 12",
                               "Software\\NorvoFen 11",
                               "Software\\NorvoFen 10",
                               "Software\\NorvoFen Desktop 9",
                           };

            foreach (var version in versions)
            {
                // Cancellation is checked before each registry probe, so a cancel request ends the
                // scan between keys.
                cancelable.CheckThrowCancel();
                var rk = Registry.CurrentUser.OpenSubKey(version);
                if (rk != null)
                {
                    // Only the key's existence matters, so it is closed at once without reading
                    // any values.
                    rk.Close();
                    return true;
                }
            }
            return false;
        }
    }
}
