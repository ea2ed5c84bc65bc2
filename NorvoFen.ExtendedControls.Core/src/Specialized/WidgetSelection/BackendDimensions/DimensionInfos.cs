/*
 * Holds the fixed layout numbers for widget selection: widget widths, spacing, text offsets and
 * search box size, plus width breakpoints and inner paddings. A separate public class carries the
 * fonts and colors that the painter reads from the current skin.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions
{
    internal sealed class MediaBreakPoint
    {
        public int MaxClientWidth { get; set; }
        public int WidgetWidth { get; set; }
    }

    internal static class DimensionInfos
    {
        private const int SmallWidgetWidth = 200;
        private const int MediumWidgetWidth = 300;
        private const int LargeWidgetWidth = 400;
        /// <summary>
        /// 400 + 500 gives 900 pixels.
        /// </summary>
        public const int MaxWidgetWidth = LargeWidgetWidth + 500;

        public const int TextInflateX = 16;
        public const int TextInflateY = 16;
        public const int DistanceLeftToWidget = 32;
        public const int DistanceRightToWidget = 32;
        public const int DistanceBetweenWidgetsX = 32;
        public const int DistanceBetweenWidgetsY = 32;
        public const int DistanceTextToWidgetY = 10;

        public const int TextStartOffsetFromBottom = 22;
        public const int EmptyTextOffsetY = 32;

        public const int SearchBoxControlOffsetX = 32;
        public const int SearchBoxControlOffsetY = 32;
        public const int SearchBoxControlWidth = 150;
        private const int SearchTextBoxHeight = 30;
        public const int SpinnerTextBoxDistance = 8;

        /// <summary>
        /// 32 + 30 + 32 = 94: the text box height with the offset added above and below.
        /// </summary>
        public const int SearchBoxControlHeight
            = SearchBoxControlOffsetY + SearchTextBoxHeight + SearchBoxControlOffsetY;

        /// <summary>
        /// Gap left above a widget that is scrolled upward into view; it equals
        /// SearchBoxControlHeight, which is 94.
        /// </summary>
        public static int ScrollOffsetTop
        {
            get { return DimensionInfos.SearchBoxControlHeight; }
        }

        /// <summary>
        /// Gap left below a widget that is scrolled downward into view; it equals the vertical
        /// widget spacing of 32.
        /// </summary>
        public static int ScrollOffsetBottom
        {
            get { return DistanceBetweenWidgetsY; }
        }

        /// <summary>
        /// Each entry pairs a maximum client width with a widget width, in ascending order: up to
        /// 600 gives 200, up to 750 gives 300, and up to 900 gives 400.
        /// </summary>
        public static readonly List<MediaBreakPoint> MediaBreakPoints = new List<MediaBreakPoint>()
        {
            new MediaBreakPoint() {MaxClientWidth = 600, WidgetWidth = SmallWidgetWidth},
            new MediaBreakPoint() {MaxClientWidth = 750, WidgetWidth = MediumWidgetWidth},
            new MediaBreakPoint() {MaxClientWidth = 900, WidgetWidth = LargeWidgetWidth}
        };

        /// <summary>
        /// Values are left, top, right, bottom, so Horizontal is 17 + 12 = 29. The painter sizes
        /// both image kinds with the SVG padding and places bitmaps with the bitmap padding's top.
        /// </summary>
        public static readonly Padding SvgWidgetInnerPadding = new Padding(17, 12, 12, 12);
        public static readonly Padding BitmapWidgetInnerPadding = new Padding(17, 12, 12, 12);
    }

    /// <summary>
    /// Fonts and colors the painter reads from the current skin; until they are assigned, fonts are
    /// null and colors are Color.Empty.
    /// </summary>
    public sealed class MyWidgetSelectionAppearanceInfos
    {
        public Font Font { get; set; }

        public Font FontSmall { get; set; }

        public Font FontSmallBold { get; set; }

        public Color NormalTextColor { get; set; }

        public Color DisabledTextColor { get; set; }

        public Color SelectedTextColor { get; set; }

        public Color HoverTextColor { get; set; }

        /// <summary>
        /// Reads Font.Height directly, so Font must be set before this property is read.
        /// </summary>
        public int FontHeight
        {
            get { return Font.Height; }
        }

        public Color SvgNormalImageColor { get; set; }

        public Color SvgDisabledImageColor { get; set; }

        public Color SvgSelectedImageColor { get; set; }

        public Color SvgHoverImageColor { get; set; }

        public Color SvgSelectedBorderColor { get; set; }

        public Color SvgHoverBorderColor { get; set; }

        public Color SvgSelectedBackgroundColor { get; set; }

        public Color SvgHoverBackgroundColor { get; set; }

        public Color BitmapNormalBorderColor { get; set; }

        public Color BitmapSelectedBorderColor { get; set; }

        public Color BitmapHoverBorderColor { get; set; }

        public Color BitmapSelectedOverlayBackgroundColor { get; set; }

        public Color BitmapSelectedBackgroundColor { get; set; }

        public Color BitmapHoverBackgroundColor { get; set; }

        public Color BitmapThinBorderAlways { get; set; }

        public Color TooSmallImageBackgroundColor { get; set; }

        public Color BitmapHoverOverlayBackgroundColor { get; set; }

        public Color CanvasBackgroundColor { get; set; }
    }
}
