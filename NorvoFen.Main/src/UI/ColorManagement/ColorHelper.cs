/*
 * Turns a Color into display text. A color that ImageHelper recognises as a named HTML color
 * always comes back as its name. Any other color is formatted according to a display mode that is
 * kept in the runtime configuration and read again on every call.
 */
using System.Drawing;
using System.Globalization;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.ColorManagement
{
    public class ColorHelper
    {
        #region Enumerations

        /// <summary>
        /// Values are persisted as their integer codes, so renumbering them would change the
        /// meaning of settings that are already stored.
        /// </summary>
        public enum ColorCodeDisplayMode
        {
            /// <summary>
            /// Hex-Code
            /// </summary>
            Hex = 0,
            Rgb = 1,
            None = 2
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stored under the key "ColorSelection.ColorCodeDisplayMode" and not cached. When reading,
        /// Hex is passed as the fallback value, and the setter writes the integer with the
        /// invariant culture.
        /// </summary>
        public static ColorCodeDisplayMode ColorCodeDisplay
        {
            get
            {
                return
                    (ColorCodeDisplayMode) ConvertHelper.ToInt32(
                        MainHost.Current.RuntimeBaseConfiguration.ReadConfigurationValue("ColorSelection.ColorCodeDisplayMode"),
                        (int) ColorCodeDisplayMode.Hex);
            }
            set { MainHost.Current.RuntimeBaseConfiguration.PersistConfigurationValue("ColorSelection.ColorCodeDisplayMode", ((int) value).ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion

        #region Methods

        public static string GetColorText(Color color)
        {
            if (ImageHelper.IsNamedHtmlColor(color))
            {
                return ImageHelper.GetNamedHtmlColor(color);
            }
            // For example, an unnamed color (18, 52, 86) in Rgb mode yields "18, 52, 86"; in None
            // mode it yields an empty string.
            switch (ColorCodeDisplay)
            {
                case ColorCodeDisplayMode.Hex:
                    return ImageHelper.ConvertColorToHtmlColor(color);
                case ColorCodeDisplayMode.Rgb:
                    return string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
