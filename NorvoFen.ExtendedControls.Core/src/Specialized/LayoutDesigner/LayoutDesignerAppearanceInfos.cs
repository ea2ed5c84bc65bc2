/*
 * Settable bag of fonts and colors for the layout designer controls, reached through the current
 * skin's LayoutDesignerAppearanceInfos. These are plain auto-properties without validation. Fonts
 * stay null and colors stay Color.Empty until a skin fills them.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.VariantSelectionBase;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;

public sealed class LayoutDesignerAppearanceInfos
{
    public System.Drawing.Font ShowMoreLessFont { get; set; }
    public System.Drawing.Font LayoutNameNormalFont { get; set; }
    public System.Drawing.Font LayoutNameSelectedFont { get; set; }

    public System.Drawing.Color ShowMoreLessTextColorNormal { get; set; }
    public System.Drawing.Color ShowMoreLessTextColorHover { get; set; }
    public System.Drawing.Color ShowMoreLessTextColorPressed { get; set; }

    public System.Drawing.Color LayoutTextColorNormal { get; set; }
    public System.Drawing.Color LayoutTextColorHover { get; set; }
    public System.Drawing.Color LayoutTextColorSelected { get; set; }

    public System.Drawing.Color ShowMoreLessImageColorNormal { get; set; }
    public System.Drawing.Color ShowMoreLessImageColorHover { get; set; }

    public System.Drawing.Color AddVariantSvgImageColorNormal { get; set; }
    public System.Drawing.Color AddVariantSvgImageColorHover { get; set; }

    /// <summary>
    /// Read as the background and clear color by both layout designer header panels and the variant
    /// selection control. The expand/collapse panel also uses it together with the separator line
    /// color below.
    /// </summary>
    public System.Drawing.Color VariantsAreaBackgroundColor { get; set; }
    public System.Drawing.Color VariantsAreaSeparatorLineColor { get; set; }

    public System.Drawing.Color MainFormSeparatorColor { get; set; }
}
