/*
 * Swaps the DevExpress gallery's parts for subclasses at run time and keeps the stock parts in
 * design mode. The control creates MyGalleryControlGallery and MyGalleryControlViewInfo, and that
 * gallery in turn creates MyGalleryControlGalleryPainter and MyGalleryControlGalleryViewInfo.
 * Every factory checks DesignModeHelper.IsDesignMode first, so the designer always works with the
 * base types.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomLabel;

namespace SolsaRel.Skinning.CustomGallery
{
    public class MyGalleryControl : GalleryControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The dialog font is applied after base.OnCreateControl, so it is set once the control
            // exists rather than at construction.
            Appearance.Font = SkinHelper.DialogNormalControlFont;
        }

        /// <summary>
        /// The base control calls this to build its gallery, and the returned gallery owns the
        /// painter and view info factories below.
        /// </summary>
        protected override GalleryControlGallery CreateGallery()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateGallery();
            }
            return new MyGalleryControlGallery(this);
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            return new MyGalleryControlViewInfo(this);
        }
    }

    public class MyGalleryControlGallery : GalleryControlGallery
    {
        public MyGalleryControlGallery(MyGalleryControl galleryControl)
            : base(galleryControl)
        {
        }


        protected override GalleryControlPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePainter();
            }
            return new MyGalleryControlGalleryPainter();
        }

        protected override BaseGalleryViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            return new MyGalleryControlGalleryViewInfo(this);
        }
    }

    public class MyGalleryControlGalleryPainter : GalleryControlGalleryPainter
    {

    }

    public class MyGalleryControlGalleryViewInfo : GalleryControlGalleryViewInfo
    {
        public MyGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
            : base(gallery)
        {
        }

    }


    /// <summary>
    /// View info for the control itself; it passes the owner to BaseStyleControlViewInfo unchanged.
    /// </summary>
    public class MyGalleryControlViewInfo : BaseStyleControlViewInfo
    {
        public MyGalleryControlViewInfo(BaseStyleControl owner)
            : base(owner)
        {
        }

    }
}
