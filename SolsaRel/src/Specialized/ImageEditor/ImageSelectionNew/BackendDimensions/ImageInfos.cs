/*
 * Static layout constants: frame and plus images for each visual state, content padding, and sizes
 * derived once from the unselected frame and normal plus images when the class is first used.
 */
using System.Drawing;
using System.Windows.Forms;

using SolsaRel.Specialized.HeaderArticle;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions
{
    internal static class ImageInfos
    {
        public static readonly Padding LayoutInhaltPadding = new Padding(8, 8, 8, 8);

        public static readonly Image LayoutRahmen = HeaderArticleResourcesHolder.RahmenUnselektiert;

        public static readonly Image LayoutRahmenSelektiert = HeaderArticleResourcesHolder.RahmenSelektiert;

        public static readonly Image LayoutRahmenHover = HeaderArticleResourcesHolder.RahmenUnselektiertHover;

        public static readonly Image LayoutRahmenSelektiertHover = HeaderArticleResourcesHolder.RahmenSelektiertHover;

        public static readonly Image PlusNormal = HeaderArticleResourcesHolder.PlusNormal;

        public static readonly Image PlusHover = HeaderArticleResourcesHolder.PlusHover;

        /// <summary>
        /// Content area equals the frame size minus the padding, e.g. a 116×90 frame minus 16
        /// horizontally and vertically gives 100×74.
        /// </summary>
        public static readonly Size LayoutInhaltSize = new Size(HeaderArticleResourcesHolder.RahmenUnselektiert.Width - ImageInfos.LayoutInhaltPadding.Horizontal,
            HeaderArticleResourcesHolder.RahmenUnselektiert.Height - ImageInfos.LayoutInhaltPadding.Vertical);

        /// <summary>
        /// Frame and plus sizes come only from the unselected frame and normal plus images; the
        /// selected and hover variants are not measured.
        /// </summary>
        public static readonly int LayoutRahmenWidth = HeaderArticleResourcesHolder.RahmenUnselektiert.Width;

        public static readonly int LayoutRahmenHeight = HeaderArticleResourcesHolder.RahmenUnselektiert.Height;

        public static readonly int PlusWidth = HeaderArticleResourcesHolder.PlusNormal.Width;

        public static readonly int PlusHeight = HeaderArticleResourcesHolder.PlusNormal.Height;
    }
}
