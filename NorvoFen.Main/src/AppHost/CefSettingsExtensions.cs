using System;
using System.Linq;
using CefSharp.WinForms;
using ZetaLongPaths;

namespace NorvoFen.Main.AppHost
{
    public static class CefSettingsExtensions
    {
        /// <summary>
        /// Merges names into the single comma-separated "disable-features" switch instead of
        /// overwriting it, so earlier calls are kept. For example, "A" then "B" gives "A,B".
        /// </summary>
        public static void DisableFeatures(this CefSettings settings, params string[] featureNames)
        {
            foreach (string featureName in featureNames)
            {
                if (settings.CefCommandLineArgs.ContainsKey("disable-features"))
                {
                    string val = settings.CefCommandLineArgs["disable-features"] ?? string.Empty;
                    // The match is a case-insensitive comparison against each listed name, so only
                    // a name already listed as a whole entry is treated as present and skipped.
                    if (!val.Split(',').Any(f => f.Trim().Equals(featureName, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (!string.IsNullOrEmpty(val))
                            val += ",";
                        val += featureName;
                        // Removes a leading comma left behind when the stored value was empty.
                        val = val.Trim(',');
                        settings.CefCommandLineArgs["disable-features"] = val;
                    }
                }
                else
                {
                    settings.CefCommandLineArgs.Add("disable-features", featureName);
                }
            }
        }
    }
}
