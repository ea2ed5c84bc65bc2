/*
 * Reports a selection change after it took effect. It carries the previous and new index and item,
 * the mouse buttons involved and a position that may be null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class SelectedHeaderItemChangedEventArgs : EventArgs
    {
        public int PreviouslyIndex { get; private set; }
        public BaseHeaderItemInfo PreviouslySelectedItem { get; private set; }
        public int Index { get; private set; }
        public BaseHeaderItemInfo SelectedItem { get; private set; }
        public MouseButtons Buttons { get; private set; }
        public Point? Pos { get; private set; }

        /// <summary>
        /// All values are set only here; the private setters keep one handler from changing what
        /// later handlers see.
        /// </summary>
        public SelectedHeaderItemChangedEventArgs(int previouslyIndex, BaseHeaderItemInfo previouslySelectedItem, int index,
            BaseHeaderItemInfo selectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslyIndex = previouslyIndex;
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            SelectedItem = selectedItem;
            Buttons = buttons;
            Pos = pos;
        }
    }
}
