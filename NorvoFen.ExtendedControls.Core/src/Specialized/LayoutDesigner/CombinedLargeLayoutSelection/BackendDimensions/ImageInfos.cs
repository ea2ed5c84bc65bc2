/*
 * Supplies the tile frame images for the normal, selected and hover states from the current skin,
 * along with sizes derived from them. Every property reads the skin again on each access.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions
{
	/// <summary>
	/// Frames of the layout tiles, from the current skin.
	/// </summary>
	internal static class ImageInfos
	{
		/// <summary>
		/// Leaves 5 px on every side, so Horizontal and Vertical are each 10.
		/// </summary>
		public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);

		public static Image LayoutRahmen => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.LayoutImageNormal;

		public static Image LayoutRahmenSelektiert => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.LayoutImageSelected;

		public static Image LayoutRahmenHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.LayoutImageHover;

		/// <summary>
		/// The inner content area is the frame size minus the padding. For example, a 90 by 70
		/// frame leaves 80 by 60.
		/// </summary>
		public static Size LayoutInhaltSize => new Size(LayoutRahmenWidth - LayoutInhaltPadding.Horizontal, LayoutRahmenHeight - LayoutInhaltPadding.Vertical);

		/// <summary>
		/// Both sizes come from the normal frame image only. The selected and hover images do not
		/// affect layout.
		/// </summary>
		public static int LayoutRahmenWidth => LayoutRahmen.Width;

		public static int LayoutRahmenHeight => LayoutRahmen.Height;
	}
}
