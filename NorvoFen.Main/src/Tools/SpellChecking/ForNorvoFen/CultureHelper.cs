using System.Globalization;

namespace NorvoFen.Main.Tools.SpellChecking.ForNorvoFen {
    /// <summary>
    /// Turns a dictionary language into the culture the spell checker works with.
    /// </summary>
    internal static class CultureHelper {
        /// <summary>
        /// The neutral culture of the two-letter ISO name (e.g. "de"); a name no culture carries
        /// gives English.
        /// </summary>
        public static CultureInfo GetSupportedSpellCheckerCultureFromTwoLetterIsoLanguageName(string twoLetterIsoLanguageName) {
            if (!string.IsNullOrEmpty(twoLetterIsoLanguageName)) {
                try {
                    return CultureInfo.GetCultureInfo(twoLetterIsoLanguageName.ToLowerInvariant());
                }
                catch (CultureNotFoundException) {
                }
            }
            return CultureInfo.GetCultureInfo("en");
        }
    }
}
