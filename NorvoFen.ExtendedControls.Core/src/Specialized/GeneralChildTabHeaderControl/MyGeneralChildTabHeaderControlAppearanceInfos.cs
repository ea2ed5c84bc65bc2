/*
 * Settable font plus line and text colors for the normal, hover, selected and selected-hover
 * states of header items.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public class MyGeneralChildTabHeaderControlAppearanceInfos
    {
        public Font Font { get; set; }
        public Color LineColorSelected { get; set; }
        public Color TextColorHover { get; set; }
        public Color TextColorSelected { get; set; }
        public Color TextColorSelectedHover { get; set; }
        public Color TextColorNormal { get; set; }
    }
}
