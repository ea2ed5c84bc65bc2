/*
 * Exposes the four frame images for a layout tile's states: plain, selected, hover and selected
 * hover. It derives the tile sizes from the plain frame image. All values are captured once during
 * static initialization.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions
{
    static class ImageInfos
    {
        public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);
        public static readonly Image LayoutRahmen = SkinningResourcesHolder.X63;
        public static readonly Image LayoutRahmenSelektiert = SkinningResourcesHolder.X64;
        public static readonly Image LayoutRahmenHover = SkinningResourcesHolder.X65;
        public static readonly Image LayoutRahmenSelektiertHover = SkinningResourcesHolder.X66;

        /// <summary>
        /// The content area is the frame minus 5 pixels on each side, so a 200×150 frame gives a
        /// 190×140 content area.
        /// </summary>
        public static readonly Size LayoutInhaltSize = new Size(
            SkinningResourcesHolder.X63.Width - LayoutInhaltPadding.Horizontal, 
            SkinningResourcesHolder.X63.Height - LayoutInhaltPadding.Vertical);

        public static readonly int LayoutRahmenWidth = SkinningResourcesHolder.X63.Width;
        public static readonly int LayoutRahmenHeight = SkinningResourcesHolder.X63.Height;
    }
}
