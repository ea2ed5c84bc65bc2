/*
 * Computes the pixel sizes of the layout bar from the current skin's font and frame image.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions
{
	/// <summary>
	/// Dimensions of the layout bar.
	/// </summary>
	internal static class DimensionInfos
	{
		public const int DistanceTextToLayoutY = 2;

		public static int FontHeight => ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.LayoutNameSelectedFont.Height;

		public static int OneLayoutBlockWidth => ImageInfos.LayoutRahmenWidth;

		/// <summary>
		/// The row height stacks the selected-font height, a 2 px gap and the frame image height.
		/// For example, a font of 15 and a frame of 80 give 97.
		/// </summary>
		public static int CoreGlobalInnerControlHeight => FontHeight + DistanceTextToLayoutY + ImageInfos.LayoutRahmenHeight;
	}
}
