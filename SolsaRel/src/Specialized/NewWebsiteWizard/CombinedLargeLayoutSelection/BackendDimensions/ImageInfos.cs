/*
 * Supplies the skin images for the layout and variant frames in four states (normal, selected,
 * hover, and selected with hover). It also holds the inner paddings and the sizes taken from the
 * unselected frame images. The painters pick one of these images by item state and fill the area
 * inside the padding.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions
{
	internal static class ImageInfos
	{
		/// <summary>
		/// The padding is the frame border around the content, 5 pixels on each side.
		/// </summary>
		public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);
		public static readonly Padding VariantenInhaltPadding = new Padding(5, 5, 5, 5);

		public static readonly Image VariantenRahmen = SkinningResourcesHolder.X59;
		public static readonly Image VariantenRahmenSelektiert = SkinningResourcesHolder.X60;
		public static readonly Image VariantenRahmenHover = SkinningResourcesHolder.X61;
		public static readonly Image VariantenRahmenSelektiertHover = SkinningResourcesHolder.X62;
		public static readonly Image LayoutRahmen = SkinningResourcesHolder.X10;
		public static readonly Image LayoutRahmenSelektiert = SkinningResourcesHolder.X11;
		public static readonly Image LayoutRahmenHover = SkinningResourcesHolder.X12;
		public static readonly Image LayoutRahmenSelektiertHover = SkinningResourcesHolder.X13;

		/// <summary>
		/// The content size is the frame size minus the padding on both sides. A 100x80 frame with
		/// Horizontal and Vertical of 10 gives 90x70.
		/// </summary>
		public static readonly Size LayoutInhaltSize = new Size(SkinningResourcesHolder.X10.Width - LayoutInhaltPadding.Horizontal, SkinningResourcesHolder.X10.Height - LayoutInhaltPadding.Vertical);
		/// <summary>
		/// Only the unselected images give these sizes; the other state images are cropped to them
		/// when drawn.
		/// </summary>
		public static readonly int VariantenRahmenWidth = SkinningResourcesHolder.X59.Width;
		public static readonly int VariantenRahmenHeight = SkinningResourcesHolder.X59.Height;
		public static readonly int LayoutRahmenWidth = SkinningResourcesHolder.X10.Width;
		public static readonly int LayoutRahmenHeight = SkinningResourcesHolder.X10.Height;
	}
}
