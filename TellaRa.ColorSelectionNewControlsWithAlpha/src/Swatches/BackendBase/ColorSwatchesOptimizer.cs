using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendBase
{
    /// <summary>
    /// Work class that cleans-up params for user to easier API usage.
    /// </summary>
    public static class ColorSwatchesOptimizer
    {
        /// <summary>
        /// Optimizes colors and cleans-up them from empty, transparent and duplicate entries.
        /// </summary>
        /// <param name="colorScheme">a colors array to optimize</param>
        /// <returns>cleared colors array with no repeats or empty entries</returns>
        public static Color[] OptimizeColorScheme(IColorScheme colorScheme)
        {
            if (colorScheme?.Colors != null && colorScheme.Colors.Length != 0)
            {
                var colors = colorScheme.Colors.Where(c => c != Color.Empty && c != Color.Transparent).Distinct(new ColorComparer()).ToList();
                colors.Sort((x, y) =>
                {
                    int compareResult = x.GetHue().CompareTo(y.GetHue());
                    if (compareResult != 0)
                        return compareResult;
                    compareResult = x.GetSaturation().CompareTo(y.GetSaturation());
                    if (compareResult != 0)
                        return compareResult;
                    compareResult = x.GetBrightness().CompareTo(y.GetBrightness());
                    if (compareResult != 0)
                        return compareResult;
                    return x.A.CompareTo(y.A);
                });
                return colors.ToArray();
            }
            return new Color[0];
        }

        private sealed class ColorComparer : IEqualityComparer<Color>
        {
            public bool Equals(Color x, Color y)
            {
                return x.ToArgb() == y.ToArgb();
            }

            public int GetHashCode(Color color)
            {
                return color.ToArgb().GetHashCode();
            }
        }
	}
}
