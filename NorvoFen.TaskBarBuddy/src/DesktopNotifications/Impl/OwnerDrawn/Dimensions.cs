/*
 * Holds the fixed fonts, colours, paddings and spacings for laying out owner-drawn notifications;
 * each instance builds its own Font objects.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    sealed class Dimensions
    {
        /// <summary>
        /// GraphicsUnit.Pixel makes 15f mean 15 pixels rather than 15 points; each plain font has
        /// an underlined twin of the same size.
        /// </summary>
        public Font TitleFont { get; } = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Pixel);
        public Font TitleFontUnderline { get; } = new Font("Segoe UI", 15f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);
        public Font BodyFont { get; } = new Font("Segoe UI", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
        public Font BodyFontUnderline { get; } = new Font("Segoe UI", 15f, FontStyle.Underline, GraphicsUnit.Pixel);
        public Font FooterFont { get; } = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
        public Font FooterFontUnderline { get; } = new Font("Segoe UI", 11f, FontStyle.Underline, GraphicsUnit.Pixel);

        /// <summary>
        /// Dark grey background with white titles; body and footer share one lighter grey, 181 on
        /// all three channels.
        /// </summary>
        public Color BgColor { get; } = Color.FromArgb(65, 66, 68);
        public Color TitleColor { get; } = Color.FromArgb(255, 255, 255);
        public Color BodyColor { get; } = Color.FromArgb(181, 181, 181);
        public Color FooterColor { get; } = Color.FromArgb(181, 181, 181);

        // https://learn.microsoft.com/en-us/windows/win32/uxguide/basics-size-and-position
        public Padding MainPadding { get; } = new Padding(24, 24, 24, 24);
        /// <summary>
        /// Padding order is left, top, right, bottom, so this leaves 8 above, 16 to the right and
        /// 12 below, with none on the left.
        /// </summary>
        public Padding FormOuterPadding { get; } = new Padding(0, 8, 16, 12);
        public Padding ClosePadding { get; } = new Padding(12, 12, 12, 12);

        public int DistanceImageToText { get; } = 24;
        public int DistanceTitleToBody { get; } = 8;
        public int DistanceBodyToFooter { get; } = 8;
    }
}
