/*
 * Central pixel sizes, spacings and the drag-indicator color for the image-selection header strip;
 * block sizes come from the frame image dimensions, and everything else is fixed.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;

internal static class DimensionInfos
{
	/// <summary>
	/// These are read from ImageInfos at type initialization, so they are static readonly rather
	/// than const.
	/// </summary>
	public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
	public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;
	public const int OneLayoutBlockDistanceX = 6;

	public static readonly Color DragIndicatorColor = Color.GreenYellow;

	public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;
	public static readonly int OuterControlTotalHeight = 118;

	private const int PaddingTopInOuterControl = 6;
	private const int PaddingBottomInOuterControl = 6;

	public const int DragDelta = 10;
	public const int DragIndicatorWidth = 3;

	public const int InnerControlPaddingTop = 0;
	public const int InnerControlPaddingLeft = 19;
	public const int InnerControlPaddingRight = 0;

	/// <summary>
	/// Zweiter Space Marker hinter Plus
	/// </summary>
	public const int InnerControlRealPaddingRight = 19;
	public const int DistanceXLastItemToPlus = 7;

	/// <summary>
	/// Subtracted when the outer control first centers its inner control vertically.
	/// </summary>
	public const int ScrollbarHeight = 17;
}
