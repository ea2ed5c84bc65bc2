/*
 * Event data holding a key combination and an optional true, false or unset answer from handlers.
 */
using System;
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomForm
{
    public class WantProcessDialogKeyEventArgs : EventArgs
    {
        public WantProcessDialogKeyEventArgs(Keys keyData) : base()
        {
            KeyData = keyData;
        }

        public Keys KeyData { get; }

        /// <summary>
        /// Starts as null until a handler assigns true or false.
        /// </summary>
        public bool? Result { get; set; }
    }
}
