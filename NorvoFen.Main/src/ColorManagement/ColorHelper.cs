/*
 * Turns a colour into display text, using the image-editing helper's name for a named HTML colour
 * and otherwise the display mode, which is read from and written to the runtime configuration on
 * each access.
 */
#region  ================== Namespaces ==================

using System.Drawing;
using System.Globalization;
using EltaTor.Common;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;

#endregion

namespace NorvoFen.Main.ColorManagement
{
    public class ColorHelper
    {
        public enum ColorCodeDisplayMode
        {
            Hex = 0,
            Rgb = 1,
            None = 2
        } ;

        public static ColorCodeDisplayMode ColorCodeDisplay
        {
            get
            {
                string sColorCodeDisplay = MainHost.Current.RuntimeBaseConfiguration.ReadConfigurationValue("ColorSelection.ColorCodeDisplayMode");
                // The cast does not check the range, so a stored number other than 0, 1 or 2 falls
                // to GetColorText's default branch and yields empty text.
                var cColorCodeDisplay = (ColorCodeDisplayMode) ConvertHelper.ToInt32(sColorCodeDisplay, (int) ColorCodeDisplayMode.Hex);
                return cColorCodeDisplay;
            }

            set
            {
                MainHost.Current.RuntimeBaseConfiguration.PersistConfigurationValue("ColorSelection.ColorCodeDisplayMode", ((int)value).ToString(CultureInfo.InvariantCulture));
            }
        }

        public static string GetColorText(Color color)
        {
            // Named colours bypass the display mode and still show when it is None.
            if (ImageEditingColorHelper.IsNamedHtmlColor(color))
            {
                return ImageEditingColorHelper.GetNamedHtmlColor(color);
            }

            switch (ColorCodeDisplay)
            {
                case ColorCodeDisplayMode.Hex:
                    return ImageEditingColorHelper.ConvertColorToHtmlColor(color);
                case ColorCodeDisplayMode.Rgb:
                    // For example, R=255, G=128, B=0 gives "255, 128, 0".
                    return string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
                default:
                    return string.Empty;
            }
        }
    }
}
