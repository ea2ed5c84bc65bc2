/*
 * Event data that the selection strip raises for right-clicks on items and for selection changes
 * before and after they happen. The right-click and changing arguments derive from
 * CancelEventArgs, so a handler can set Cancel, while the changed arguments are plain EventArgs.
 * All properties have private setters and are filled once in the constructors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.TabArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.TabArticle.TopSelection.Frontend
{
    public class RightClickOnItemEventArgs : CancelEventArgs
    {
        public int Index { get; private set; }

        public BaseTabItemInfo Item { get; private set; }

        public MouseButtons Buttons { get; private set; }

        public Point ScreenPos { get; private set; }

        public RightClickOnItemEventArgs(int index, BaseTabItemInfo item, MouseButtons buttons, Point screenPos)
        {
            Index = index;
            Item = item;
            this.Buttons = buttons;
            this.ScreenPos = screenPos;
        }
    }

    public class SelectedTabItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the previous item, the index and the new item together, so handlers need not
        /// query the control again.
        /// </summary>
        public BaseTabItemInfo PreviouslySelectedItem { get; private set; }

        public int Index { get; private set; }

        public BaseTabItemInfo SelectedItem { get; private set; }

        public MouseButtons Buttons { get; private set; }

        /// <summary>
        /// Nullable, so a selection change can be reported without any position.
        /// </summary>
        public Point? Pos { get; private set; }

        public SelectedTabItemChangedEventArgs(BaseTabItemInfo previouslySelectedItem, int index, BaseTabItemInfo selectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            SelectedItem = selectedItem;
            Buttons = buttons;
            Pos = pos;
        }
    }

    /// <summary>
    /// Raised before the change, with NewSelectedItem being the item about to become selected.
    /// </summary>
    public class SelectedTabItemChangingEventArgs : CancelEventArgs
    {
        public BaseTabItemInfo PreviouslySelectedItem { get; private set; }

        public int Index { get; private set; }

        public BaseTabItemInfo NewSelectedItem { get; private set; }

        public MouseButtons Buttons { get; private set; }

        public Point? Pos { get; private set; }

        public SelectedTabItemChangingEventArgs(BaseTabItemInfo previouslySelectedItem, int index, BaseTabItemInfo newSelectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            NewSelectedItem = newSelectedItem;
            Buttons = buttons;
            Pos = pos;
        }
    }
}
