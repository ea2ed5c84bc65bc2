/*
 * Groups one color for each interaction state: normal, hover, disabled, selected, and hovered
 * while selected.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration
{
    public sealed class ColorSet
    {
        public Color Normal { get; set; }

        public Color Hover { get; set; }

        public Color Disabled { get; set; }

        public Color Selected { get; set; }

        public Color HoverSelected { get; set; }
    }
}
