/*
 * Carries a zoom level, as a whole-number percentage, fixed at construction.
 */
using System;

namespace NorvoFen.ImageEditing.UI.Canvas
{
    public class ZoomedEventArgs : EventArgs
    {
        public ZoomedEventArgs(int percentage)
        {
            Percentage = percentage;
        }

        public int Percentage { get; private set; }
    }
}
