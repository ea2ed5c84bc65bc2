/*
 * Event data carrying one float size, set at construction and read-only afterwards.
 */
using System;
using System.Drawing;

namespace NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling
{
    internal class RealSizeChangedEventArgs : EventArgs
    {
        public SizeF Size { get; }

        public RealSizeChangedEventArgs(SizeF size)
        {
            Size = size;
        }

    }
}
