/*
 * Holds the five text colors that bar content uses in its normal, hover, pressed, checked and
 * disabled states, as plain settable values.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public sealed class MyBarAppearanceInfos
    {
        public Color BarContentNormalTextColor { get; set; }
        public Color BarContentHoverTextColor { get; set; }
        public Color BarContentPressedTextColor { get; set; }
        public Color BarContentCheckedTextColor { get; set; }
        public Color BarContentDisabledTextColor { get; set; }
    }
}
