/*
 * Supplies the frame and plus images and the sizes derived from them for layout items. The frame
 * images and sizes are read from the current skin's header-article resources on every access, not
 * cached, so a skin change shows up on the next read. The plus images and their sizes come from
 * the same-named class in the top-selection dimensions namespace.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using ImageInfosGlobal = NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions.ImageInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions
{
    internal static class ImageInfos
    {
        /// <summary>
        /// Horizontal and Vertical are each 8, and both are subtracted from the frame size in
        /// LayoutInhaltSize.
        /// </summary>
        public static readonly Padding LayoutInhaltPadding = new Padding(4, 4, 4, 4);

        public static Image LayoutRahmen => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert;

        public static Image LayoutRahmenSelektiert => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenSelektiert;

        public static Image LayoutRahmenHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiertHover;

        public static Image PlusImageNormal => ImageInfosGlobal.PlusImageNormal;

        public static Image PlusImageHover => ImageInfosGlobal.PlusImageHover;

        /// <summary>
        /// Frame size minus padding. For example, a 100×60 unselected frame gives 92×52 content.
        /// </summary>
        public static Size LayoutInhaltSize
        {
            get
            {
                return new Size(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Width - LayoutInhaltPadding.Horizontal,
                    ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Height - LayoutInhaltPadding.Vertical);
            }
        }

        /// <summary>
        /// Width and height come only from the unselected frame; the selected and hover frames are
        /// never measured here.
        /// </summary>
        public static int LayoutRahmenWidth => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Width;

        public static int LayoutRahmenHeight => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.HeaderArticleResourcesHolder.RahmenUnselektiert.Height;

        /// <summary>
        /// Both plus sizes are measured on the normal plus image only, not the hover one.
        /// </summary>
        public static int PlusWidth => PlusImageNormal.Width;

        public static int PlusHeight => PlusImageNormal.Height;
    }
}
