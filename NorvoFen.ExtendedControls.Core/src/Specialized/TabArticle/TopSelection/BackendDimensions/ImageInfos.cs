/*
 * Exposes skin-dependent images and sizes for the tab article top selection: four frame variants
 * (unselected and selected, each with hover), two plus-button images, and content sizes derived
 * from the frame. Every property reads ProducerSkinManager.Instance.CurrentSkin on each access, so
 * the values follow the active skin. The one exception is LayoutInhaltPadding, which is fixed.
 * LayoutInhaltSize, LayoutRahmenWidth and LayoutRahmenHeight all measure the unselected frame, so
 * the other frame variants are expected to share its size.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions
{
    internal static class ImageInfos
    {
        public static Image LayoutRahmen
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiert;
            }
        }

        public static Image LayoutRahmenSelektiert
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenSelektiert;
            }
        }

        public static Image LayoutRahmenHover
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiertHover;
            }
        }

        public static Image LayoutRahmenSelektiertHover
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenSelektiertHover;
            }
        }

        public static Image PlusImageNormal
        {
            get
            {
                // Passes GetCachedSvgImage a key and a factory that renders the header plus SVG
                // tinted with the normal add-variant colour.
                return ProducerSkinManager.Instance.GetCachedSvgImage("TabArticle.PlusImageNormal", () =>
                {
                    return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.PlusSvgImage, new SvgHelperRenderInformation
                    {
                        Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorNormal
                    });
                });
            }
        }

        public static Image PlusImageHover
        {
            get
            {
                // Differs from PlusImageNormal only in its key and its hover colour. The two keys
                // must stay distinct so that each colour gets its own entry.
                return ProducerSkinManager.Instance.GetCachedSvgImage("TabArticle.PlusImageHover", () =>
                {
                    return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.PlusSvgImage, new SvgHelperRenderInformation
                    {
                        Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorHover
                    });
                });
            }
        }

        /// <summary>
        /// 8 px on the left and right and nothing above or below, so Horizontal is 16 and Vertical
        /// is 0.
        /// </summary>
        public static readonly Padding LayoutInhaltPadding = new Padding(8, 0, 8, 0);

        public static Size LayoutInhaltSize
        {
            get
            {
                // The frame size minus the padding. For example, a 120x40 frame gives 104x40.
                return new Size(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiert.Width - LayoutInhaltPadding.Horizontal, ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiert.Height - LayoutInhaltPadding.Vertical);
            }
        }

        public static int LayoutRahmenWidth
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiert.Width;
            }
        }

        public static int LayoutRahmenHeight
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.TabArticleResourcesHolder.RahmenUnselektiert.Height;
            }
        }

        public static int PlusWidth
        {
            get
            {
                // Both plus sizes come from the normal image; the hover image is not measured.
                return PlusImageNormal.Width;
            }
        }

        public static int PlusHeight
        {
            get
            {
                return PlusImageNormal.Height;
            }
        }


    }
}
