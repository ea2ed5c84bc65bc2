/*
 * Header panel whose background is pinned to the skin's variants area color. The getter reads the
 * current skin on each access, and the setter stores that color whatever is assigned.
 */
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;

public class LayoutDesignerHeaderPanel : CustomUniColorPanel
{
    public LayoutDesignerHeaderPanel()
    {
        // In design mode the constructor does no skin lookup, though the BackColor getter still
        // reads the skin.
        if (!DesignModeHelper.IsDesignMode)
        {
            BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor;
        }

        Text = string.Empty;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor; }
        set { base.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor; }
    }
}
