/*
 * Holds the same data as the changed event args, with the new item under NewSelectedItem; deriving
 * from CancelEventArgs lets a handler set Cancel, and because the outer control forwards this
 * object unchanged, the root sees that flag after the event returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class SelectedHeaderItemChangingEventArgs : CancelEventArgs
    {
        public SelectedHeaderItemChangingEventArgs(int previouslyIndex,
                                                   BaseHeaderItemInfo? previouslySelectedItem,
                                                   int index,
                                                   BaseHeaderItemInfo newSelectedItem,
                                                   MouseButtons buttons,
                                                   Point? pos)
        {
            PreviouslyIndex = previouslyIndex;
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            NewSelectedItem = newSelectedItem;
            Buttons = buttons;
            Pos = pos;
        }

        public int PreviouslyIndex { get; }
        /// <summary>
        /// Typed as nullable, so handlers must allow null here.
        /// </summary>
        public BaseHeaderItemInfo? PreviouslySelectedItem { get; }
        public int Index { get; }
        public BaseHeaderItemInfo NewSelectedItem { get; }
        public MouseButtons Buttons { get; }
        /// <summary>
        /// Nullable point; check HasValue before reading it.
        /// </summary>
        public Point? Pos { get; }
    }
}
