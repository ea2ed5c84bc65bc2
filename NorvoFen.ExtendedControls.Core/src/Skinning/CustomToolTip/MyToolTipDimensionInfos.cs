/*
 * Fixed extra tooltip spacing in pixels: 16 for left and right, 12 for top and bottom.
 */
#region Using Directives


#endregion

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip
{
    internal static class MyToolTipDimensionInfos
    {
        public const int AddSpacingLeftRight = 16;

        public const int AddSpacingTopBottom = 12;
    }
}
