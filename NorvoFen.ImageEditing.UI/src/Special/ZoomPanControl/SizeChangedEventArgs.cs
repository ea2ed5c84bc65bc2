/*
 * Event data carrying a size before and after a change; the crop size setter raises it only when
 * the two sizes differ.
 */
using System;
using System.Drawing;

namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    public class SizeChangedEventArgs : EventArgs
    {
        public SizeChangedEventArgs(Size previousValue, Size newValue)
        {
            PreviousValue = previousValue;
            NewValue = newValue;
        }

        public Size PreviousValue { get; }

        public Size NewValue { get; }
    }
}
