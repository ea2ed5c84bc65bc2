/*
 * Describes a pending selection change: the previous index and item, the target index and item,
 * the buttons and an optional position. As a CancelEventArgs, it lets a handler veto the change
 * with Cancel. The outer control forwards this same instance, so the child that raised the event
 * sees the flag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class SelectedHeaderItemChangingEventArgs : CancelEventArgs
    {
        public int PreviouslyIndex { get; private set; }
        public BaseHeaderItemInfo PreviouslySelectedItem { get; private set; }
        public int Index { get; private set; }
        public BaseHeaderItemInfo NewSelectedItem { get; private set; }
        public MouseButtons Buttons { get; private set; }
        public Point? Pos { get; private set; }

        public SelectedHeaderItemChangingEventArgs(int previouslyIndex, BaseHeaderItemInfo previouslySelectedItem, int index,
            BaseHeaderItemInfo newSelectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslyIndex = previouslyIndex;
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            NewSelectedItem = newSelectedItem;
            Buttons = buttons;
            Pos = pos;
        }
    }
}
