/*
 * Describes a selection change before it takes effect, with the same data as the Changed args but
 * with the target named NewSelectedItem. Deriving from CancelEventArgs gives handlers a Cancel
 * flag. The outer control passes the instance on unchanged, so a Cancel set there reaches the code
 * that raised the event. All values are fixed in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend
{
    public class SelectedHeaderItemChangingEventArgs : CancelEventArgs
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
        public BaseImageSelectionInfo NewSelectedItem { get; private set; }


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
        public SelectedHeaderItemChangingEventArgs(BaseImageSelectionInfo previouslySelectedItem, int index, BaseImageSelectionInfo newSelectedItem, MouseButtons buttons, Point? pos)
        {
            PreviouslySelectedItem = previouslySelectedItem;
            Index = index;
            NewSelectedItem = newSelectedItem;
            Buttons = buttons;
            // Pos may be null, and PreviouslySelectedItem and NewSelectedItem are stored as given,
            // null included.
            Pos = pos;
        }
    }
}
