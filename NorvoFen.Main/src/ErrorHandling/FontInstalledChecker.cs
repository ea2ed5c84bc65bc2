/*
 * Tells whether a font family is installed by constructing it and comparing the resolved name with
 * the requested one, caching each answer under the lowercased name in a static dictionary.
 */
using System.Collections.Generic;
using System.Drawing;
using JetBrains.Annotations;


namespace NorvoFen.Main.ErrorHandling
{
    public static class FontInstalledChecker
    {
        #region Fields

        private static readonly Dictionary<string, bool> IsInstalled = new();

        #endregion


        #region Public

        [PublicAPI]
        public static bool IsFontInstalled(string fontName)
        {
            string fn = fontName.ToLowerInvariant();
            if (IsInstalled.TryGetValue(fn, out var res))
            {
                return res;
            }

            using Font font = new(fontName, 8.0f);
            // GDI+ substitutes a fallback family for unknown names, so a differing resolved name
            // means not installed; comparison ignores case.
            bool isInstalled = fn == font.Name.ToLowerInvariant();

            IsInstalled[fn] = isInstalled;
            return isInstalled;
        }

        #endregion
    }
}
