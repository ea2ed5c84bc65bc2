/*
 * Reports design mode through a per-thread named data slot: a thread counts as in design mode
 * until TurnOffDesignMode stores false on it. Also tests whether a font family is installed.
 */
using System.Drawing;
using System.Threading;
using ZetaLongPaths;

namespace NorvoFen.ExtendedControls.Core
{
    public static class DesignModeHelper
    {
        public static bool IsDesignMode => getDesignMode();

        public static void TurnOffDesignMode()
        {
            Thread.SetData(Thread.GetNamedDataSlot("isDesignMode"), false);
        }

        private static bool getDesignMode()
        {
            var isDesignMode = Thread.GetData(Thread.GetNamedDataSlot("isDesignMode"));
            if (isDesignMode == null)
            {
                // Nothing has been stored on this thread yet, so design mode is assumed.
                return true;
            }

            return isDesignMode.ToString().ToLowerInvariant() != false.ToString().ToLowerInvariant();
        }

        public static bool IsFontInstalled(string fontName)
        {
            using (var testFont = new Font(fontName, 8))
            {
                return fontName.EqualsNoCase(testFont.Name);
            }
        }
    }
}
