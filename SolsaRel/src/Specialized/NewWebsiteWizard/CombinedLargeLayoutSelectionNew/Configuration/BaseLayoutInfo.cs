/*
 * Plain data holder for display text, an untyped tag and three images, with no logic of its own.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration
{
    public class BaseLayoutInfo
    {
        /// <summary>
        /// Virtual, like PreviewImageLarge, so subclasses can override it.
        /// </summary>
        public virtual string Text { get; set; }

        public object Tag { get; set; }

        public Image NoVariantsImage { get; set; }

        public Image OverlayImage { get; set; }
        
        public virtual Image PreviewImageLarge { get; set; }
    }
}
