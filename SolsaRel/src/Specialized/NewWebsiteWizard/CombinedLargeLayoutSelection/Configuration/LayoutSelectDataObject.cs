/*
 * Plain data holders for the picker: a layout has a caption, caller tag, images and an array of
 * colour variants, each with colour, tag, caption and preview image.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration {
    public class BaseLayoutInfo {
        public string Text { get; set; }
        public object Tag { get; set; }

        public Image NoVariantsImage { get; set; }

        public Image OverlayImage { get; set; }

        public BaseVariantInfo[] VariantInfos { get; set; }
    }

    public class BaseVariantInfo {
        public Color Color { get; set; }
        public object Tag { get; set; }
        public virtual string Text { get; set; }
        public virtual Image PreviewImageLarge { get; set; }
    }
}
