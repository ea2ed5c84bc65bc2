/*
 * Event data with no members. The color editor derives from it to add a change origin.
 */
using System;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors {
    public class EditControlValueChangedEventArgs : EventArgs {
        public EditControlValueChangedEventArgs() {
        }
    }
}
