/*
 * Holds the back color, fore color and font that the wizard header panel reads from the current
 * skin.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
    public sealed class MyWizardAppearanceInfos
    {
        public Color HeaderBackColor { get; set; }
        public Color HeaderForeColor { get; set; }
        public Font HeaderFont { get; set; }
    }
}
