/*
 * Variant selection bar for the layout designer that differs from
 * NewWebsiteVariantHorizontalSelectionControl only in its background color. That color is read
 * from the current skin's variants area color on every access rather than cached.
 */
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.VariantSelectionBase;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;

public class LayoutDesignerVariantHorizontalSelectionControl : NewWebsiteVariantHorizontalSelectionControl
{
    #region public properties

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected override Color MyBackgroundColor
    {
        get
        {
            return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor;
        }
    }

    #endregion
}
