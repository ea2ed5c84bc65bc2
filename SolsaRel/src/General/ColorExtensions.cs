/*
 * Turns a Color into "#RRGGBB" text in uppercase hex and drops the alpha channel, so red 255,
 * green 10, blue 0 gives "#FF0A00".
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.General
{
    public static class ColorExtensions
    {
        public static string ToHexValue(this Color color)
        {
            return string.Concat("#", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
        }
    }
}
