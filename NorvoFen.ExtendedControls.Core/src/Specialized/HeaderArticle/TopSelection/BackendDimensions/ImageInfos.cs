/*
 * Reads the header item images and their sizes from the current skin's resources. The frame
 * properties re-read the skin each time they are accessed. The plus images come through the skin
 * manager under a fixed key, with a factory that renders the plus SVG tinted in the normal or
 * hover colour. All sizes, content area included, come from the unselected frame image.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions
{
    internal static class ImageInfos
    {
        /// <summary>
        /// The inset on every side between the frame's edge and the area where the thumbnail or
        /// title is drawn.
        /// </summary>
        public static readonly Padding LayoutInhaltPadding = new Padding(4);

        public static Image LayoutRahmen => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert;
        public static Image LayoutRahmenSelektiert => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenSelektiert;
        public static Image LayoutRahmenHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiertHover;

        public static Image PlusImageNormal => ProducerSkinManager.Instance.GetCachedSvgImage("HeaderArticle.PlusImageNormal", () => SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.PlusSvgImage, new SvgHelperRenderInformation{Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorNormal}));
        public static Image PlusImageHover => ProducerSkinManager.Instance.GetCachedSvgImage("HeaderArticle.PlusImageHover", () => SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.PlusSvgImage, new SvgHelperRenderInformation{Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorHover}));

        /// <summary>
        /// The frame size minus the padding on both sides: a 100×60 frame gives a content area of
        /// 92×52.
        /// </summary>
        public static Size LayoutInhaltSize =>
            new Size(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Width - LayoutInhaltPadding.Horizontal,
                ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Height - LayoutInhaltPadding.Vertical);

        public static int LayoutRahmenWidth => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Width;
        public static int LayoutRahmenHeight => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Height;

        /// <summary>
        /// Taken from the normal plus image only. PlusPainter uses these sizes for the source
        /// rectangle of the hover image as well.
        /// </summary>
        public static int PlusWidth => PlusImageNormal.Width;
        public static int PlusHeight => PlusImageNormal.Height;
    }
}
