/*
 * Holds the fixed fonts, text color and pixel sizes for the layout selection strip, derived from
 * the skin fonts and the frame image sizes in ImageInfos. The static readonly fields initialize in
 * textual order, so FontHeight must stay above CoreGlobalInnerControlHeight, or the sum would read
 * zero.
 */
using System.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions
	{
	internal static class DimensionInfos
		{
		public static readonly Font Font = SkinHelper.DialogSmallControlFont;
		public static readonly Font FontBold = SkinHelper.DialogSmallControlBoldFont;
		public static readonly Color TextColor = SkinHelper.DialogElementTextColor;
		public static readonly int FontHeight = Font.Height;
		public const int DistanceTextToLayoutY = 2;
		public const int OneLayoutBlockDistanceX = 4;
		public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
		private const int PaddingTopInOuterControl = 8;
		private const int PaddingBottomInOuterControl = 8;
		/// <summary>
		/// Label line, 2 pixel gap, then frame image; e.g. font height 13 and frame height 100 give
		/// 115.
		/// </summary>
		public static readonly int CoreGlobalInnerControlHeight = FontHeight + DistanceTextToLayoutY + ImageInfos.LayoutRahmenHeight;

		public const int InnerControlPaddingTop = 0;
		public const int InnerControlPaddingLeft = 8;
		public const int InnerControlPaddingRight = 0;
		public const int InnerControlRealPaddingRight = 8;

		/// <summary>
		/// ScrollbarHeight is a const, so it is usable here although declared below: 8 + inner
		/// height + 8 + 17.
		/// </summary>
		public static readonly int OuterControlTotalHeight = PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl + ScrollbarHeight;
		public const int ScrollbarHeight = 17;
		}
	}
