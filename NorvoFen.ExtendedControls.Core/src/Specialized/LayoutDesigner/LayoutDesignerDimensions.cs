/*
 * Shared layout constants for the layout designer. VariantsBarHeight of 48 pins the
 * expand/collapse panel's Height, MinimumSize and MaximumSize.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;

internal static class LayoutDesignerDimensions
{
    public const int VariantDistanceX = 8;
    public const int VariantDistancePlusX = 14;

    public static readonly Padding VariantColorPaddingNormal = new Padding(3);
    public static readonly Padding VariantColorPaddingSelected = new Padding(3);

    public static readonly int VariantsBarHeight = 48;
}
