/*
 * Holds the border color for adorner guide flyouts that a skin exposes through its
 * AdornerAppearanceInfos property.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public sealed class MyAdornerAppearanceInfos
    {
        public Color FlyoutBorderColor { get; set; }
    }
}
