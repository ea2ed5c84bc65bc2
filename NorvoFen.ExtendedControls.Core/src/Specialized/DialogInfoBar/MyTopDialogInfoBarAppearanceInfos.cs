/*
 * A mutable settings object holding the font plus the text, background and line colors for a top
 * dialog info bar.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar
{
    public sealed class MyTopDialogInfoBarAppearanceInfos
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Color BackgroundColor { get; set; }
        public Color LineColor { get; set; }
    }
}
