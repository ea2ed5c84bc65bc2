/*
 * Converts between Color values and CSS colour text. ConvertHtmlColorToColor tries the
 * rgb()/rgba() pattern first, then "#" hex, then the word "transparent", then known colour names,
 * and returns null when none fits. ConvertColorToHtmlColor and GetNamedHtmlColor go the other way.
 * A colour parsed from "transparent" keeps its name, so GetNamedHtmlColor maps it back to
 * "transparent".
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace NorvoFen.ImageEditing.Core.Helper
{
    /// <summary>
    /// Colours as HTML/CSS text and back: "#rrggbb" (or "rgba(r, g, b, a)" for a transparent
    /// colour), "#rgb", "rgb(...)", "rgba(...)" and the HTML colour names.
    /// </summary>
    public static class ImageEditingColorHelper
    {
        /// <summary>
        /// Groups 1 to 3 hold the channels and group 5 the optional alpha. The prefix does not
        /// decide whether alpha may appear, so "rgb" and "rgba" both accept three or four values.
        /// </summary>
        private static readonly Regex RgbRx = new Regex(
            @"^rgba?\(\s*(\d{1,3})\s*,\s*(\d{1,3})\s*,\s*(\d{1,3})\s*(,\s*([\d.]+)\s*)?\)$", RegexOptions.IgnoreCase);

        public static string ConvertColorToHtmlColor(Color color)
        {
            // Only fully opaque colours become hex. A=128 gives "rgba(r, g, b, 0.5)", because
            // 128/255 rounds to 0.5 at two places.
            if (color.A == 255)
            {
                return string.Format(CultureInfo.InvariantCulture, "#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
            }

            return string.Format(CultureInfo.InvariantCulture, "rgba({0}, {1}, {2}, {3})", color.R, color.G, color.B,
                Math.Round(color.A / 255.0, 2));
        }

        /// <summary>The colour the text names; null when it names none.</summary>
        public static Color? ConvertHtmlColorToColor(string html)
        {
            html = html?.Trim();
            if (string.IsNullOrEmpty(html))
            {
                return null;
            }

            var m = RgbRx.Match(html);
            if (m.Success)
            {
                // Alpha is clamped to 0..1 before scaling, so "2" gives 255 and "0.5" gives 128
                // (127.5 rounds to even). Channels above 255 are cut to 255.
                var alpha = m.Groups[5].Success
                    ? (int)Math.Round(Math.Max(0, Math.Min(1, double.Parse(m.Groups[5].Value, CultureInfo.InvariantCulture))) * 255)
                    : 255;
                return Color.FromArgb(alpha, Math.Min(255, int.Parse(m.Groups[1].Value)),
                    Math.Min(255, int.Parse(m.Groups[2].Value)), Math.Min(255, int.Parse(m.Groups[3].Value)));
            }

            if (Regex.IsMatch(html, @"^#([0-9a-f]{3}|[0-9a-f]{6}|[0-9a-f]{8})$", RegexOptions.IgnoreCase))
            {
                var hex = html.Substring(1);
                if (hex.Length == 3)
                {
                    // Each digit is doubled, so "#f80" becomes "ff8800".
                    hex = string.Concat(hex.Select(c => new string(c, 2)));
                }

                // Eight digits are read as RRGGBBAA and reordered to AARRGGBB, so "#ff000080"
                // becomes 0x80FF0000. Six digits get an opaque 0xFF alpha. The unchecked cast
                // below keeps values above int.MaxValue.
                var argb = hex.Length == 8
                    ? uint.Parse(hex.Substring(6, 2) + hex.Substring(0, 6), NumberStyles.HexNumber)
                    : 0xFF000000 | uint.Parse(hex, NumberStyles.HexNumber);
                return Color.FromArgb(unchecked((int)argb));
            }

            if (string.Equals(html, "transparent", StringComparison.OrdinalIgnoreCase))
            {
                return Color.Transparent;
            }

            var named = Color.FromName(html);
            // System colours are rejected. FromArgb rebuilds the colour from its value, so the
            // result carries no name.
            return named.IsKnownColor && !named.IsSystemColor ? Color.FromArgb(named.ToArgb()) : null;
        }

        /// <summary>Whether the colour has an HTML colour name (e.g. "red").</summary>
        public static bool IsNamedHtmlColor(Color color)
        {
            return GetNamedHtmlColor(color) != null;
        }

        /// <summary>The HTML colour name of the colour in lower case; null when it has none.</summary>
        public static string GetNamedHtmlColor(Color color)
        {
            // A colour that is not opaque only has a name when it is the named Transparent colour
            // itself. An rgba(..., 0) colour built from values gets null.
            if (color.A != 255)
            {
                return color.A == 0 && color.IsNamedColor && color.Name == nameof(Color.Transparent) ? "transparent" : null;
            }

            // When several names share one value, the first in KnownColor order wins. No match
            // yields default(Color), which IsEmpty reports, giving null.
            var known = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                .Select(Color.FromKnownColor)
                .FirstOrDefault(k => !k.IsSystemColor && k.A == 255 && k.ToArgb() == color.ToArgb());
            return known.IsEmpty ? null : known.Name.ToLowerInvariant();
        }
    }
}
