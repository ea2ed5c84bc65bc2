/*
 * Formats a color as display text, preferring its HTML name and otherwise using hex or
 * comma-separated RGB according to a mode stored in runtime configuration. GetColorText reads the
 * mode through ColorCodeDisplay on every call, so a change made via its setter applies to the next
 * call.
 */
using System.Drawing;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Forms;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeGui.BaseFormClasses;
using NorvoFen.RuntimeMain.Code.App;
using NorvoFen.RuntimeMain.Properties;
using NorvoFen.RuntimeBase.External;

namespace NorvoFen.RuntimeMain.Code
{
    public class ColorHelper
    {
        /// <summary>
        /// Stored as the enum's integer text, e.g. Rgb as "1"; when the setting is absent the mode
        /// is Hex.
        /// </summary>
        public static ColorCodeDisplayMode ColorCodeDisplay
        {
            get
            {
                return (ColorCodeDisplayMode)ConvertHelper.ToInt32(RuntimeBase.RuntimeBaseConfiguration.Current.ReadConfigurationValue("ColorSelection.ColorCodeDisplayMode"), (int)ColorCodeDisplayMode.Hex);
            }
            set
            {
                RuntimeBase.RuntimeBaseConfiguration.Current.PersistConfigurationValue("ColorSelection.ColorCodeDisplayMode", ((int)value).ToString());
            }
        }

        public static string GetColorText(Color color)
        {
            // Named HTML colors take priority over every mode, including None.
            if (ImageHelper.IsNamedHtmlColor(color))
            {
                return ImageHelper.GetNamedHtmlColor(color);
            }
            switch (ColorCodeDisplay)
            {
                case ColorCodeDisplayMode.Hex:
                    return ImageHelper.ConvertColorToHtmlColor(color);
                case ColorCodeDisplayMode.Rgb:
                    // Alpha is ignored, e.g. R=255, G=128, B=0 gives "255, 128, 0".
                    return $"{color.R}, {color.G}, {color.B}";
                default:
                    // None, and any stored number outside the enum, give empty text.
                    return string.Empty;
            }
        }

        #region internal classes

        /// <summary>
        /// Persisted as integers Hex=0, Rgb=1, None=2, so reordering these members changes the
        /// meaning of stored settings.
        /// </summary>
        public enum ColorCodeDisplayMode
        {
            Hex,
            Rgb,
            None
        }

        #endregion
    }
}
