/*
 * Describes one image offered for selection, with an arbitrary tag, tooltip text and an
 * image-ownership flag.
 */
using System.Drawing;

namespace SolsaRel.Specialized.ImageEditor.ImageSelection
{
    public class BaseImageSelectionInfo
    {
        public object Tag { get; set; }

        public Image Image { get; set; }
        public bool TakeImageOwnership { get; set; }

        public string ToolTipText { get; set; }
    }
}
