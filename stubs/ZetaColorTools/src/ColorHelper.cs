// Stand-in for ZetaColorTools: colour helpers.
namespace ZetaColorTools
{
    using System.Drawing;

    public static class ColorHelper
    {
        /// <summary>
        /// The grey of the same brightness (luma weights 0.299, 0.587, 0.114), alpha kept.
        /// </summary>
        public static Color MakeGrayScale(this Color color)
        {
            var grey = (int)(color.R * 0.299 + color.G * 0.587 + color.B * 0.114 + 0.5);
            return Color.FromArgb(color.A, grey, grey, grey);
        }
    }
}
