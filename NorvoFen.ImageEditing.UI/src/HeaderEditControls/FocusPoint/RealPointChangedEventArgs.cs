/*
 * Event data that carries a point given as a percentage and returns it unchanged through
 * PointPercentage.
 */
using System;
using System.Drawing;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint
{
    public class RealPointChangedEventArgs : EventArgs
    {
        public RealPointChangedEventArgs(PointF pointPercentage)
        {
            PointPercentage = pointPercentage;
        }

        public PointF PointPercentage { get; }
    }
}
