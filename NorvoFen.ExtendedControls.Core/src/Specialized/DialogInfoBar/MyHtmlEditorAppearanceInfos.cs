/*
 * Carries one settable color, the border color of an example area of an HTML editor.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar
{
    public sealed class MyHtmlEditorAppearanceInfos
    {
        public Color ColorExampleBorderColor { get; set; }
    }
}
