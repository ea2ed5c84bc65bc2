/*
 * Data holder for a new-article item with text, tooltip, sort position, tag, and either a bitmap
 * or SVG bytes.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewArticle.Infos
{
    public class BaseItemInfo
    {
        public int OrderPosition { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public Image BitmapImage { get; set; }
        public byte[] SvgImage { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
