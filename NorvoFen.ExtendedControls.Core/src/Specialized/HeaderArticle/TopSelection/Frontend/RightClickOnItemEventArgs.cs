/*
 * Carries the index, item, mouse buttons and ScreenPos of a right click on an item; all are set
 * once in the constructor, and the Cancel flag inherited from CancelEventArgs is the only value a
 * handler can change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class RightClickOnItemEventArgs : CancelEventArgs
    {
        public RightClickOnItemEventArgs(int index, BaseHeaderItemInfo item, MouseButtons buttons, Point screenPos)
        {
            Index = index;
            Item = item;
            Buttons = buttons;
            ScreenPos = screenPos;
        }

        public int Index { get; private set; }

        public BaseHeaderItemInfo Item { get; private set; }

        public MouseButtons Buttons { get; private set; }

        public Point ScreenPos { get; private set; }
    }
}
