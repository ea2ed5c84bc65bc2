/*
 * Describes a right click on one strip entry: its index, the item, the buttons and the position in
 * screen coordinates. As a CancelEventArgs, it lets a handler set Cancel, which the raising code
 * can read once the event returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class RightClickOnItemEventArgs : CancelEventArgs
    {
        public int Index { get; private set; }
        public BaseHeaderItemInfo Item { get; private set; }
        public MouseButtons Buttons { get; private set; }
        public Point ScreenPos { get; private set; }

        public RightClickOnItemEventArgs(int index, BaseHeaderItemInfo item, MouseButtons buttons, Point screenPos)
        {
            Index = index;
            Item = item;
            Buttons = buttons;
            ScreenPos = screenPos;
        }
    }
}
