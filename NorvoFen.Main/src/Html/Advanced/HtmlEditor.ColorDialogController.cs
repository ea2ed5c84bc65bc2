/*
 * Lets the user pick a colour in a dialog, starting from an HTML colour string, and returns the
 * choice as an HTML colour string, with transparency removed unless allowed.
 */
using System.Drawing;
using System.Windows.Forms;
using ZetaColorTools;
using NorvoFen.Main.ColorSelection;

namespace NorvoFen.Main.Html.Advanced
{
    internal static class ColorDialogController
    {
        public static string EditColor(IWin32Window owner, 
            string currentColor, bool allowAlpha)
        {
            var selected =
                ColorConvertingHelper.Instance.ConvertHtmlColorToColor(currentColor);

            // Show dialog
            var newColorValue =
                ColorSelectHelper.DoSelectColorWithDialog(owner, selected, null).SelectedColor;

            // A null dialog result returns null to the caller, not the starting colour.
            if (newColorValue == null)
            {
                return null;
            }

            var newColor = newColorValue.GetValueOrDefault();
            // Example: a pick of A=128, R=255, G=0, B=0 with allowAlpha false becomes fully opaque
            // A=255, R=255, G=0, B=0.
            if ((!allowAlpha) && newColor.A != 255)
            {
                // alpha wegwerfen:
                newColor = Color.FromArgb(newColor.R, newColor.G, newColor.B);
            }

            return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(newColor);
        }
    }
}
