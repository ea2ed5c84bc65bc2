/*
 * Carries one key press together with its Control, Shift and Alt states as read-only values that
 * are set once in the constructor.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase
{
    internal sealed class KeyboardEventArgs : EventArgs
    {
        public Keys Key { get; }

        public bool Control { get; }

        public bool Shift { get; }

        public bool Alt { get; }

        public KeyboardEventArgs(Keys key, bool control, bool shift, bool alt)
        {
            this.Key = key;
            this.Control = control;
            this.Shift = shift;
            this.Alt = alt;
        }
    }
}
