/*
 * Gallery object for the article control that stays vertical and draws each item image itself. The
 * item painter stores the item's state in ItemState just before image drawing. The
 * CustomDrawItemImage handler then draws the image with the caption color for that state, so the
 * icon and the text match.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlGallery : GalleryControlGallery
    {
        public MyArticleSelectGalleryControlGallery(GalleryControl galleryControl)
            : base(galleryControl)
        {
            // Set through base, because the Orientation property below ignores assigned values.
            base.Orientation = Orientation.Vertical;

            CustomDrawItemImage += gallery_CustomDrawItemImage;
        }

        /// <summary>
        /// Draws the whole source image into ImageContentBounds with color attributes built from
        /// the caption fore color for ItemState. It then sets Handled so the default image drawing
        /// is skipped.
        /// </summary>
        private void gallery_CustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e)
        {
            var item = (GalleryItemViewInfo) e.ItemInfo;

            ImageAttributes attributes = ImageColorizer.GetColoredAttributes(
                MyArticleSelectGalleryControlGalleryItemPainter.GetAppearance(item.PaintAppearance.ItemCaptionAppearance, ItemState).ForeColor);
            
            e.Cache.Graphics.DrawImage(e.Item.Image, item.ImageContentBounds, 0, 0, e.Item.Image.Width, e.Item.Image.Height, GraphicsUnit.Pixel, attributes);
            
            e.Handled = true;
        }

        /// <summary>
        /// Hides the base property: it always reads Vertical and writes Vertical whatever value is
        /// assigned.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Orientation Orientation
        {
            get { return Orientation.Vertical; }
            set { base.Orientation = Orientation.Vertical; }
        }

        /// <summary>
        /// Set by <see cref="MyArticleSelectGalleryControlGalleryItemPainter"/> so that the item image is drawn in the matching text color.
        /// </summary>
        internal ObjectState ItemState { get; set; }

        /// <summary>
        /// Design mode keeps the stock painter and view info.
        /// </summary>
        protected override GalleryControlPainter CreatePainter()
        {
            return DesignModeHelper.IsDesignMode ? base.CreatePainter() : new MyArticleSelectGalleryControlGalleryPainter();
        }

        protected override BaseGalleryViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode ? base.CreateViewInfo() : new MyArticleSelectGalleryControlGalleryViewInfo(this);
        }
    }
}
