/*
 * Central pixel sizes, spacings and the drag-indicator colour for the image selection strip, with
 * block and inner heights taken from the ImageInfos frame size.
 */
using System.Drawing;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions
{
	internal static class DimensionInfos
	{
		public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;

		public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;

		public const int OneLayoutBlockDistanceX = 1;

		public const int DragDelta = 10;

		public static readonly Color DragIndicatorColor = Color.GreenYellow;
		public const int DragIndicatorWidth = 3;

		private const int PaddingTopInOuterControl = 6;
		private const int PaddingBottomInOuterControl = 6;


		public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;

		/// <summary>
		/// Totals the frame height plus 29 (6 + 6 padding, 17 scrollbar); the inner height must
		/// stay declared above, as static readonly initializers run in textual order.
		/// </summary>
		public static readonly int OuterControlTotalHeight = PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl + ScrollbarHeight;

		public const int InnerControlPaddingTop = 0;

		public const int InnerControlPaddingLeft = 8;

		public const int InnerControlPaddingRight = 0;

		public const int InnerControlRealPaddingRight = InnerControlPaddingLeft - InnerControlPaddingLeft + 8;

		public const int DistanceXLastItemToPlus = 7;


		public const int ScrollbarHeight = 17;
	}
}
