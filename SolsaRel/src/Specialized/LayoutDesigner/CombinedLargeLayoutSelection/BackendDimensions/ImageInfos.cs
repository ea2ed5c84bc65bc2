/*
 * Exposes the four frame images for the normal, selected, hover and selected-hover states, plus
 * sizes taken from the normal frame, which the dimension and view-info code build on.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions
	{
	internal static class ImageInfos
		{
		public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);
		public static readonly Image LayoutRahmen = SkinningResourcesHolder.X26;
		public static readonly Image LayoutRahmenSelektiert = SkinningResourcesHolder.X27;
		public static readonly Image LayoutRahmenHover = SkinningResourcesHolder.X28;
		public static readonly Image LayoutRahmenSelektiertHover = SkinningResourcesHolder.X29;
		/// <summary>
		/// Content area is the frame minus 5 pixels on each side; e.g. a 100x80 frame yields 90x70.
		/// </summary>
		public static readonly Size LayoutInhaltSize = new Size(SkinningResourcesHolder.X26.Width - LayoutInhaltPadding.Horizontal, SkinningResourcesHolder.X26.Height - LayoutInhaltPadding.Vertical);
		public static readonly int LayoutRahmenWidth = SkinningResourcesHolder.X26.Width;
		public static readonly int LayoutRahmenHeight = SkinningResourcesHolder.X26.Height;
		}
	}
