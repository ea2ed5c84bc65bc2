/*
 * Main form tab header that supplies fixed pixel dimensions and the current skin's main form tab
 * colors to the general child tab header control.
 */
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTabHeader;

internal static class MyMainFormDimensionInfosHelper
{
    public static DimensionInfos GetDimensionInfos()
    {
        // A new instance is built on every call, and the DimensionInfos property calls this on
        // every read, so a caller changing the result affects no other caller.
        var scaledDimensionInfos = new DimensionInfos
        {
            SelectedLineHeight = 2,
            OuterControlTotalHeight = 42,
            PaddingLeft = 16,
            PaddingRight = 16,
            DistanceBetweenItems = 6,
            TextPaddingLeft = 3,
            TextPaddingRight = 2,
            TextPaddingTop = 0,
            TextPaddingBottom = 0
        };

        return scaledDimensionInfos;
    }
}

public class MyMainFormCustomTabHeaderControl : MyGeneralChildTabHeaderControl
{
    internal override DimensionInfos DimensionInfos { get { return MyMainFormDimensionInfosHelper.GetDimensionInfos(); } }
    protected override IMyGeneralChildTabHeaderCoreControlAppearanceInfos AppearanceInfos
    { get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos; } }

    #region members

    #endregion
}
