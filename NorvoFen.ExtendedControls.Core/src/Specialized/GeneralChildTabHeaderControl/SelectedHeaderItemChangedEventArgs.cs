/*
 * Describes a completed selection change: the previous and new index and item, the mouse button,
 * and a nullable position, since SelectItemAt reports its selections without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public sealed class SelectedHeaderItemChangedEventArgs: EventArgs
    {
        public int PreviouslyIndex { get; }
        public BaseHeaderItemInfo? PreviouslySelectedItem { get; }
        public int Index { get; }
        public BaseHeaderItemInfo? SelectedItem { get; }
        public MouseButtons Buttons { get; }
        /// <summary>
        /// Null when no pointer location was supplied.
        /// </summary>
        public Point? Pos { get; }

        public SelectedHeaderItemChangedEventArgs(
            int previouslyIndex, BaseHeaderItemInfo? previouslySelectedItem, int index, BaseHeaderItemInfo? selectedItem,
            MouseButtons buttons, Point? pos)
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
