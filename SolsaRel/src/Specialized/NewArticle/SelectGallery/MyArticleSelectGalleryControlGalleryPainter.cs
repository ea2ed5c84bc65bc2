/*
 * Supplies the article gallery's item and group painters. It builds the skin element infos for the
 * background, group caption panel and filter panel from popup-gallery skin elements named with a
 * fixed prefix. The gallery's Provider property and the view info's FilterAreaBounds are read
 * through reflection helpers by property name.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using SolsaRel.General;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlGalleryPainter : GalleryControlGalleryPainter
    {
        protected override GalleryItemPainter CreateItemPainter()
        {
            return new MyArticleSelectGalleryControlGalleryItemPainter();
        }

        protected override GalleryItemGroupPainter CreateGroupPainter()
        {
            return new MyArticleSelectGalleryControlItemGroupPainter();
        }

        /// <summary>
        /// The background covers the whole gallery bounds. When the owner control is disabled, the
        /// disabled ribbon attributes are written into the info's Attributes property through
        /// reflection.
        /// </summary>
        public override SkinElementInfo GetBackgroundInfo(BaseGalleryViewInfo viewInfo)
        {
            var skinProvider = ReflectionHelpers.GetProperty<ISkinProvider>(viewInfo.Gallery, "Provider");

            var info = new SkinElementInfo(RibbonSkins.GetSkin(skinProvider)["ZetaArticleSelect" + RibbonSkins.SkinPopupGalleryBackground], viewInfo.Bounds);

            if (viewInfo.OwnerControl != null && !viewInfo.OwnerControl.Enabled)
            {
                ReflectionHelpers.SetProperty(info, "Attributes", PaintHelper.RibbonDisabledAttributes);
            }

            return info;
        }

        /// <summary>
        /// Works like the background but is sized to the group's caption bounds, and it checks the
        /// enabled state of the gallery's owner control.
        /// </summary>
        public override SkinElementInfo GetCaptionPanelInfo(GalleryItemGroupViewInfo viewInfo)
        {
            var skinProvider = ReflectionHelpers.GetProperty<ISkinProvider>(viewInfo.Gallery, "Provider");

            var info = new SkinElementInfo(RibbonSkins.GetSkin(skinProvider)["ZetaArticleSelect" + RibbonSkins.SkinPopupGalleryGroupCaption], viewInfo.CaptionBounds);

            if (viewInfo.GalleryInfo.OwnerControl != null && !viewInfo.GalleryInfo.OwnerControl.Enabled)
            {
                ReflectionHelpers.SetProperty(info, "Attributes", PaintHelper.RibbonDisabledAttributes);
            }

            return info;
        }

        /// <summary>
        /// The state starts as Normal, becomes Hot while the hit info is over the filter, and
        /// becomes Pressed while the gallery menu is open. Pressed is checked last, so it wins when
        /// both hold.
        /// </summary>
        public override SkinElementInfo GetFilterPanelInfo(StandaloneGalleryViewInfo viewInfo)
        {
            var skinProvider = ReflectionHelpers.GetProperty<ISkinProvider>(viewInfo.Gallery, "Provider");

            var element = RibbonSkins.GetSkin(skinProvider)["ZetaArticleSelect" + RibbonSkins.SkinPopupGalleryFilterPanel];

            var filterAreaBounds = ReflectionHelpers.GetProperty<Rectangle>(viewInfo, "FilterAreaBounds");

            var info = new SkinElementInfo(element, filterAreaBounds)
            {
                ImageIndex = -1,
                State = ObjectState.Normal
            };

            if (viewInfo.HitInfo.InGalleryFilter)
            {
                info.State = ObjectState.Hot;
            }
            if (viewInfo.Gallery.MenuOpened)
            {
                info.State = ObjectState.Pressed;
            }

            return info;
        }
    }
}
