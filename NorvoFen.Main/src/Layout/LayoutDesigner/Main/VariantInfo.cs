/*
 * Wraps a LayoutVariant for the layout selection controls, computing its text and large preview
 * image on first read and caching both in the base properties.
 */
using System.Drawing;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main
{
    class VariantInfo : BaseVariantInfo
    {
        public VariantInfo(LayoutVariant variant)
        {
            Variant = variant;
        }

        public override string Text
        {
            // The variant name is cached in base.Text; a null name is not cached, so it is read
            // again on every get, and assigning Variant later does not clear a cached value.
            get { return base.Text ?? (base.Text = getToolTipText()); }
            set { base.Text = value; }
        }

        public override Image PreviewImageLarge
        {
            get { return base.PreviewImageLarge ?? (base.PreviewImageLarge = getPreviewImageLarge()); }
            set { base.PreviewImageLarge = value; }
        }

        public LayoutVariant Variant { get; set; }

        private Image getPreviewImageLarge()
        {
            return doLoadImage(Variant.GetPreviewLargeImageFilePath());
        }

        private static Image doLoadImage(ZlpFileInfo filePath)
        {
            // A null path or a missing file falls back to the current skin's empty-preview image,
            // which the getter then caches just like a loaded image.
            return 
                filePath != null && filePath.Exists 
                    ? new ZetaImagingLoaderSaver().LoadImage(filePath)
                    : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.WebsiteGenerationResourcesHolder
                        .LayoutPreviewEmpty;
        }

        private string getToolTipText()
        {
            return Variant.Name;
        }
    }
}
