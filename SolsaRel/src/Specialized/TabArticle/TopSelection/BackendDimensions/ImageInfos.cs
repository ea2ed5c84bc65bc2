/*
 * Holds the images, colors and fonts for drawing tab items and the plus button, read once from
 * TabArticleResourcesHolder and SkinHelper when the class is first used. Frames come in four
 * variants for the selected and hover combinations.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions
{
    internal static class ImageInfos
    {
        public static readonly Padding LayoutInhaltPadding = new Padding(8, 0, 8, 0);
        /// <summary>
        /// Selected text is white with and without hover, and unselected text likewise uses one
        /// color for both states.
        /// </summary>
        public static readonly Color SelectedNormalTextColor = Color.FromArgb(255, 255, 255);
        public static readonly Color SelectedHoverTextColor = Color.FromArgb(255, 255, 255);
        public static readonly Color UnselectedNormalTextColor = Color.FromArgb(54, 59, 67);
        public static readonly Color UnselectedHoverTextColor = Color.FromArgb(54, 59, 67);
        public static readonly Font Font = SkinHelper.DialogNormalControlFont;
        public static readonly Font FontSelected = SkinHelper.DialogButtonFont;

        public static readonly Image LayoutRahmen = TabArticleResourcesHolder.RahmenUnselektiert;
        /// <summary>
        /// Frame size minus 8 pixels of left and right padding: 16 pixels narrower, and the same
        /// height because the vertical padding is 0.
        /// </summary>
        public static readonly Size LayoutInhaltSize = new Size(TabArticleResourcesHolder.RahmenUnselektiert.Width - LayoutInhaltPadding.Horizontal,
                                                                TabArticleResourcesHolder.RahmenUnselektiert.Height - LayoutInhaltPadding.Vertical);
        public static readonly Image LayoutRahmenSelektiert = TabArticleResourcesHolder.RahmenSelektiert;
        public static readonly Image LayoutRahmenHover = TabArticleResourcesHolder.RahmenUnselektiertHover;
        public static readonly Image LayoutRahmenSelektiertHover = TabArticleResourcesHolder.RahmenSelektiertHover;

        /// <summary>
        /// All item sizes come from the unselected frame; DimensionInfos builds its block width and
        /// height from these.
        /// </summary>
        public static readonly int LayoutRahmenWidth = TabArticleResourcesHolder.RahmenUnselektiert.Width;
        public static readonly int LayoutRahmenHeight = TabArticleResourcesHolder.RahmenUnselektiert.Height;

        public static readonly Image PlusNormal = TabArticleResourcesHolder.PlusNormal;
        public static readonly Image PlusHover = TabArticleResourcesHolder.PlusHover;
        /// <summary>
        /// The plus size is taken from the normal plus image.
        /// </summary>
        public static readonly int PlusWidth = TabArticleResourcesHolder.PlusNormal.Width;
        public static readonly int PlusHeight = TabArticleResourcesHolder.PlusNormal.Height;
    }
}
