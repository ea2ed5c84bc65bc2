/*
 * Describes a selection change through the previous and new index and item plus the mouse buttons
 * and an optional position; every property is get-only and set once in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class SelectedHeaderItemChangedEventArgs : EventArgs
    {
        public SelectedHeaderItemChangedEventArgs(int previouslyIndex,
                                                  BaseHeaderItemInfo? previouslySelectedItem,
                                                  int index,
                                                  BaseHeaderItemInfo selectedItem,
                                                  MouseButtons buttons,
                                                  Point? pos)
        {
            PreviouslyIndex = previouslyIndex;
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            SelectedItem = selectedItem;
            Buttons = buttons;
            Pos = pos;
        }

        public int PreviouslyIndex { get; }
        /// <summary>
        /// Typed as nullable, so handlers must allow null here.
        /// </summary>
        public BaseHeaderItemInfo? PreviouslySelectedItem { get; }
        public int Index { get; }
        public BaseHeaderItemInfo SelectedItem { get; }
        public MouseButtons Buttons { get; }
        /// <summary>
        /// Nullable point; check HasValue before reading it.
        /// </summary>
        public Point? Pos { get; }
    }
}
