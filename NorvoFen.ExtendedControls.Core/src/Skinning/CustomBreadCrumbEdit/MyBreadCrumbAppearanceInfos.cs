/*
 * Holds two skin colour values for breadcrumb editors: one colour for breadcrumb images and a
 * colour set for node button text.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit;

public sealed class MyBreadCrumbAppearanceInfos
{
    public Color NormalBreadCrumbImageColor { get; set; }

    public ColorSet BreadCrumbNodeButtonForegroundColors { get; set; }
}
