/*
 * Holds one settable background color as a mutable appearance value.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions
{
    public sealed class AppearanceInfos
    {
        public Color BackgroundColor { get; set; }
    }
}
