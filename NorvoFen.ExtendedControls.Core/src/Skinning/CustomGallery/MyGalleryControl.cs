/*
 * Gives the gallery control the application's dialog font. Outside design mode, it swaps in its
 * own gallery, painter and view-info classes through the factory overrides the toolkit calls while
 * building the control. The replacement painter and view-info types add no members, so drawing and
 * layout stay those of the stock gallery classes they derive from. In design mode every factory
 * returns the base object, so the designer works only with standard parts.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGallery
{
    public class MyGalleryControl : GalleryControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The font is assigned after base.OnCreateControl, so the theme font is the last value
            // set during creation.
            Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        protected override GalleryControlGallery CreateGallery()
        {
            // Each factory in this file makes the same check, so custom parts are created only
            // when the application runs.
            if (DesignModeHelper.IsDesignMode)
                return base.CreateGallery();
            return new MyGalleryControlGallery(this);
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();
            return new MyGalleryControlViewInfo(this);
        }
    }

    public class MyGalleryControlGallery : GalleryControlGallery
    {
        public MyGalleryControlGallery(MyGalleryControl galleryControl)
            : base(galleryControl)
        {
        }

        protected override DevExpress.XtraBars.Ribbon.Drawing.GalleryControlPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePainter();
            return new MyGalleryControlGalleryPainter();
        }

        protected override BaseGalleryViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();
            return new MyGalleryControlGalleryViewInfo(this);
        }
    }

    public class MyGalleryControlGalleryPainter : DevExpress.XtraBars.Ribbon.Drawing.GalleryControlGalleryPainter
    {
    }

    public class MyGalleryControlGalleryViewInfo : GalleryControlGalleryViewInfo
    {
        public MyGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
            : base(gallery)
        {
        }
    }

    public class MyGalleryControlViewInfo : BaseStyleControlViewInfo
    {
        public MyGalleryControlViewInfo(DevExpress.XtraEditors.BaseStyleControl owner)
            : base(owner)
        {
        }
    }
}
