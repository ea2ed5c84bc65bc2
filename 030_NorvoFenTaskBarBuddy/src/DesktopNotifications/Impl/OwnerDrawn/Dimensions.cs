/*
 * Fixed pixel-sized fonts, colors, paddings and gaps for the owner-drawn notice, read by
 * Notification through a shared, lazily created instance. The underlined title and body fonts also
 * serve to measure text, so layout never depends on hover state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
  internal sealed class Dimensions
  {
    public Font TitleFont { get; } = new Font("Segoe UI", 15, FontStyle.Bold, GraphicsUnit.Pixel);
    public Font TitleFontUnderline { get; } = new Font("Segoe UI", 15, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);

    public Font BodyFont { get; } = new Font("Segoe UI", 15, GraphicsUnit.Pixel);
    public Font BodyFontUnderline { get; } = new Font("Segoe UI", 15, FontStyle.Underline, GraphicsUnit.Pixel);

    public Font FooterFont { get; } = new Font("Segoe UI", 11, GraphicsUnit.Pixel);

    public Color BgColor { get; } = Color.FromArgb(65, 66, 68);
    public Color TitleColor { get; } = Color.FromArgb(255, 255, 255);
    public Color BodyColor { get; } = Color.FromArgb(181, 181, 181);
    public Color FooterColor { get; } = Color.FromArgb(181, 181, 181);

    public Padding MainPadding { get; } = new Padding(24);
    /// <summary>
    /// Right and Bottom inset the notice from the working area edge, while Top is the gap left
    /// between stacked notices.
    /// </summary>
    public Padding FormOuterPadding { get; } = new Padding(0, 8, 16, 12);
    public Padding ClosePadding { get; } = new Padding(12);

    public int DistanceImageToText { get; } = 24;
    public int DistanceTitleToBody { get; } = 8;
    public int DistanceBodyToFooter { get; } = 8;
  }
}
