using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
    /// <summary>
    /// EventArgs des für das Form bereitgestellte ProcessDialogKey-Event. In Result kann gesetzt werden
    /// ob der Tastendruck in false als ungültig angesehen wird, gültig für true, oder mit null der default
    /// Methode überlassen werden soll.
    /// </summary>
    public class WantProcessDialogKeyEventArgs : EventArgs {
        public WantProcessDialogKeyEventArgs(Keys keyData) {
            KeyData=keyData;
        }
        public Keys KeyData { get; }
        public bool? Result { get; set; }
    }
}
