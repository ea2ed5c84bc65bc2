/*
 * Pairs a layout info with its grid index, its state and a free tag, and chooses its preview
 * image.
 */
using System.Diagnostics;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos
{
    [DebuggerDisplay("Layout index = {Index}")]
    sealed class BackendLayoutWrapper
    {
        public BaseLayoutInfo UnderlyingInfo { get; set; }
        public int Index { get; set; }
        public object Tag { get; set; }
        public ItemState State { get; set; }

        public Image GetImage()
        {
            // Uses the large preview, or the no-variants image when that is null; UnderlyingInfo
            // must not be null.
            return UnderlyingInfo.PreviewImageLarge ?? UnderlyingInfo.NoVariantsImage;
        }

        /// <summary>
        /// Assumes two columns, so index 5 gives row 2, column 1.
        /// </summary>
        public int RowIndex => this.Index / 2;
        public int ColIndex => this.Index % 2;
    }
}
