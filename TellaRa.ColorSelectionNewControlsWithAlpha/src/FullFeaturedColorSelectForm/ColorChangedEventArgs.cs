/*
 * Event data that carries one read-only Color value to handlers of a color change.
 */
using System;
using System.Drawing;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectForm
{
    public sealed class ColorChangedEventArgs : EventArgs
    {
        public Color Color { get; }

        public ColorChangedEventArgs(Color color)
        {
            Color = color;
        }
    }
}
