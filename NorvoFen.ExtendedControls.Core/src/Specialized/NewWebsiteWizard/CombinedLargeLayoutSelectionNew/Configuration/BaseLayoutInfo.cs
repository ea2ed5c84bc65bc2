using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration
{
    /// <summary>
    /// The basic information about a layout.
    /// This class is not sealed; if it is your intention to extend this class to
    /// change the behaviour in the wizard, simply do not seal it.
    /// </summary>
    public class BaseLayoutInfo
    {
        /// <summary>
        /// The name which should be shown in the GUI-List.
        /// Will not be modified by the wizard code.
        /// </summary>
        public virtual string Text { get; set; }

        /// <summary>
        /// A free variable to store additional data.
        /// Will not be modified by the wizard code (only passed from VariantInfo to LayoutInfo).
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// An optional image to show in case the layout does not have variants.
        /// </summary>
        public Image NoVariantsImage { get; set; }

        /// <summary>
        /// An image which should be shown above the variants in case pictures are being displayed.
        /// </summary>
        public Image OverlayImage { get; set; }

        /// <summary>
        /// The image which should be shown on the right-hand side.
        /// This image will not be altered or cutted by the wizard code, so the image provided should
        /// exactly match the size needed (LARGEPREVIEWWIDTH x LARGEPREVIEWHEIGHT).
        /// </summary>
        public virtual Image PreviewImageLarge { get; set; }
    }
}
