/*
 * Event data carrying the screen position at which a hover menu should be shown.
 */
using System;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    public class NeedShowHoverMenuEventArgs : EventArgs
    {
        public Point ScreenPosition { get; }

        public NeedShowHoverMenuEventArgs(Point screenPosition)
        {
            ScreenPosition = screenPosition;
        }
    }
}
