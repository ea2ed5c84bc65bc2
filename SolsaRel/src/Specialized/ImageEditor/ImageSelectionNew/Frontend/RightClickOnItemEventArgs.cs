/*
 * Carries the data of a right-click on one strip entry: the entry's position, the item, the mouse
 * buttons and the pointer's screen position. It derives from CancelEventArgs, so a handler can set
 * Cancel. All values are fixed in the constructor because the setters are private.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend
{
    public class RightClickOnItemEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gibt die Position des Items an
        /// </summary>
        public int Index { get; private set; }


        /// <summary>
        /// Gibt das beteiligte Item an
        /// </summary>
        public BaseImageSelectionInfo Item { get; private set; }


        /// <summary>
        /// Gibt gedrückte Tasten des einleitenden Ereignisses an
        /// </summary>
        public MouseButtons Buttons { get; private set; }


        /// <summary>
        /// Gibt die Mausposition in Bildschirmkoordinaten an
        /// </summary>
        public Point ScreenPos { get; private set; }


        /// <summary>
        /// Erzeugt eine neue Instanz der Event-Klasse
        /// </summary>
        public RightClickOnItemEventArgs(int index, BaseImageSelectionInfo item, MouseButtons buttons, Point screenPos)
        {
            // No checks are made: a null item or any index is stored as given.
            Index = index;
            Item = item;
            Buttons = buttons;
            ScreenPos = screenPos;
        }
    }
}
