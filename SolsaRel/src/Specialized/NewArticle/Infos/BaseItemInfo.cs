/*
 * Holds one selectable article entry with its text, tooltip, image, sort position and Tag. The
 * gallery stores the instance as its item's Tag and returns it as the selection.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewArticle.Infos
{
    public class BaseItemInfo
    {
        public int OrderPosition { get; set; }

        public object Tag { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public Image Image { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
