/*
 * Describes a selection change that has already happened: the previous and the new item, the new
 * item's index, the buttons and an optional mouse position. The values are set once in the
 * constructor and are read-only to handlers. As plain EventArgs it offers no Cancel, unlike its
 * Changing counterpart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend
{
    public class SelectedHeaderItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gibt das zuvor ausgewählte Item an
        /// </summary>
        public BaseImageSelectionInfo PreviouslySelectedItem { get; private set; }


        /// <summary>
        /// Gibt die Position des Items an
        /// </summary>
        public int Index { get; private set; }


        /// <summary>
        /// Gibt das beteiligte Item an
        /// </summary>
        public BaseImageSelectionInfo SelectedItem { get; private set; }


        /// <summary>
        /// Gibt gedrückte Tasten seit dem einleitenden Ereignis an
        /// </summary>
        public MouseButtons Buttons { get; private set; }


        /// <summary>
        /// Gibt die Mausposition des einleitenden Ereignisses an
        /// </summary>
        public Point? Pos { get; private set; }


        /// <summary>
        /// Erzeugt eine neue Instanz der Event-Klasse
        /// </summary>
        public SelectedHeaderItemChangedEventArgs(BaseImageSelectionInfo previouslySelectedItem, int index, BaseImageSelectionInfo selectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            SelectedItem = selectedItem;
            Buttons = buttons;
            // Pos is nullable, so a change can carry no mouse position at all. Both items are
            // stored as given, null included.
            Pos = pos;
        }
    }
}
