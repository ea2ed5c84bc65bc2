/*
 * Event data type that carries nothing beyond the base EventArgs.
 */
using System;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors {

    public class EditControlValueChangedEventArgs : EventArgs {
    }
}
