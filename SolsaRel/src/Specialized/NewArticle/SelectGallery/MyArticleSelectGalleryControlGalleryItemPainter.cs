/*
 * Draws article items with skin elements looked up under a fixed name prefix and records each
 * item's state on the gallery. It draws each caption in the appearance chosen for that state. The
 * image handler shares GetAppearance, so text and icon follow the same mapping.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlGalleryItemPainter : GalleryControlGalleryItemPainter
    {
        /// <summary>
        /// Both skin names put the same prefix before the base name, so the active skin must define
        /// elements under the prefixed names.
        /// </summary>
        protected override string GetImageBackgroundSkinName()
        {
            string baseValue = base.GetImageBackgroundSkinName();
            return "ZetaArticleSelect" + baseValue;
        }

        protected override string GetButtonSkinName()
        {
            string baseValue = base.GetButtonSkinName();
            return "ZetaArticleSelect" + baseValue;
        }

        public override void Draw(GalleryItemInfoArgs e)
        {
            base.Draw(e);
        }

        public override bool DrawButtonLast(GalleryItemInfoArgs e)
        {
            return false;
        }

        /// <summary>
        /// Set before base.DrawImage so the gallery's image handler sees this item's state.
        /// </summary>
        protected override void DrawImage(GalleryItemInfoArgs e)
        {
            ((MyArticleSelectGalleryControlGallery)e.Gallery).ItemState = e.State;

            base.DrawImage(e);
        }

        /// <summary>
        /// Normal and Disabled map to Normal, Hot to Hovered, and Pressed, Selected or Hot plus
        /// Selected to Pressed. For example, a checked item under the mouse (Hot | Selected) uses
        /// the Pressed color. Any other combination throws ArgumentOutOfRangeException.
        /// </summary>
        internal static AppearanceObject GetAppearance(StateAppearances appearances, ObjectState objectState)
        {
            switch (objectState)
            {
                case ObjectState.Normal:
                case ObjectState.Disabled:
                    return appearances.Normal;
                case ObjectState.Hot:
                    return appearances.Hovered;
                case ObjectState.Pressed:
                case ObjectState.Selected:
                case ObjectState.Hot | ObjectState.Selected:
                    return appearances.Pressed;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        public override void DrawText(GraphicsCache cache, GalleryItemInfoArgs e)
        {
            GetAppearance(e.ViewInfo.PaintAppearance.ItemCaptionAppearance, e.State).DrawString(cache, e.ViewInfo.Item.Caption, e.ViewInfo.CaptionBounds);
        }
    }
}
