// Stand-in for ZetaColorTools: converts between System.Drawing.Color and the colour text of
// HTML and CSS ("#RRGGBB", "#RGB", "#RRGGBBAA", "rgb(...)", "rgba(...)", names, "transparent").
namespace ZetaColorTools
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;

    public sealed class ColorConvertingHelper
    {
        private static readonly Lazy<ColorConvertingHelper> _instance =
            new Lazy<ColorConvertingHelper>(() => new ColorConvertingHelper());

        public static ColorConvertingHelper Instance => _instance.Value;

        /// <summary>
        /// Opaque colours give "#RRGGBB", fully transparent ones "transparent", the others
        /// "rgba(r, g, b, a)"; Color.Empty gives an empty string.
        /// </summary>
        public string ConvertColorToHtmlColor(Color color)
        {
            if (color.IsEmpty)
            {
                return string.Empty;
            }

            if (color.A == 0)
            {
                return "transparent";
            }

            if (color.A == 255)
            {
                return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
            }

            return string.Format(CultureInfo.InvariantCulture, "rgba({0}, {1}, {2}, {3})",
                color.R, color.G, color.B, Math.Round(color.A / 255.0, 3));
        }

        /// <summary>
        /// Returns null for empty or unreadable text.
        /// </summary>
        public Color? ConvertHtmlColorToColor(string htmlColor)
        {
            var text = htmlColor?.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            if (text.Equals("transparent", StringComparison.OrdinalIgnoreCase))
            {
                return Color.Transparent;
            }

            if (text.StartsWith("#"))
            {
                return parseHex(text.Substring(1));
            }

            var open = text.IndexOf('(');
            if (open > 0 && text.EndsWith(")"))
            {
                var function = text.Substring(0, open).Trim().ToLowerInvariant();
                if (function == "rgb" || function == "rgba")
                {
                    return parseRgb(text.Substring(open + 1, text.Length - open - 2));
                }

                return null;
            }

            var named = Color.FromName(text);
            if (named.IsKnownColor && !named.IsSystemColor)
            {
                return named;
            }

            // Some stores keep the hex digits without the leading "#".
            return parseHex(text);
        }

        /// <summary>
        /// The HTML name of a named colour ("Red"), else its HTML colour text.
        /// </summary>
        public string GetColorText(Color color)
        {
            if (!color.IsEmpty)
            {
                var name = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                    .Select(Color.FromKnownColor)
                    .Where(k => !k.IsSystemColor && k.ToArgb() == color.ToArgb())
                    .Select(k => k.Name)
                    .FirstOrDefault();
                if (name != null)
                {
                    return name;
                }
            }

            return ConvertColorToHtmlColor(color);
        }

        /// <summary>
        /// Empty text, and text of a colour with no opacity, count as transparent.
        /// </summary>
        public bool IsTransparentOrEmptyColor(string htmlColor)
        {
            if (string.IsNullOrWhiteSpace(htmlColor))
            {
                return true;
            }

            var color = ConvertHtmlColorToColor(htmlColor);
            return color.HasValue && (color.Value.IsEmpty || color.Value.A == 0);
        }

        private static Color? parseHex(string digits)
        {
            if (digits.Length == 3 || digits.Length == 4)
            {
                digits = string.Concat(digits.Select(c => new string(c, 2)));
            }

            if ((digits.Length != 6 && digits.Length != 8) ||
                !uint.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            {
                return null;
            }

            return digits.Length == 6
                ? Color.FromArgb(255, (int)(value >> 16) & 0xFF, (int)(value >> 8) & 0xFF, (int)value & 0xFF)
                : Color.FromArgb((int)value & 0xFF, (int)(value >> 24) & 0xFF, (int)(value >> 16) & 0xFF, (int)(value >> 8) & 0xFF);
        }

        private static Color? parseRgb(string arguments)
        {
            var parts = arguments.Split(',').Select(p => p.Trim()).ToArray();
            if (parts.Length != 3 && parts.Length != 4)
            {
                return null;
            }

            var channels = new int[3];
            for (var i = 0; i < 3; i++)
            {
                if (!tryParseNumber(parts[i], 255, out var v))
                {
                    return null;
                }

                channels[i] = clamp((int)Math.Round(v));
            }

            var alpha = 255;
            if (parts.Length == 4)
            {
                if (!tryParseNumber(parts[3], 1, out var a))
                {
                    return null;
                }

                alpha = clamp((int)Math.Round(a * 255));
            }

            return Color.FromArgb(alpha, channels[0], channels[1], channels[2]);
        }

        // A percentage is taken as a part of full, so "50%" of 255 is 127.5.
        private static bool tryParseNumber(string text, double full, out double value)
        {
            var percent = text.EndsWith("%");
            var ok = double.TryParse(percent ? text.TrimEnd('%') : text, NumberStyles.Float,
                CultureInfo.InvariantCulture, out value);
            if (ok && percent)
            {
                value = value / 100 * full;
            }

            return ok;
        }

        private static int clamp(int value) => Math.Max(0, Math.Min(255, value));
    }
}
