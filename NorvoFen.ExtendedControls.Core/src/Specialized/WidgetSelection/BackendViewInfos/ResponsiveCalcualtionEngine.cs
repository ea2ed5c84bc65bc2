/*
 * Lays out widgets as a responsive grid. calculateOneWidgetWidth decides how many fixed-spaced
 * columns fit the client width and how wide each one is. CalcRowHeights then walks the widgets in
 * order, groups them into rows of that column count and sizes each row from its tallest image
 * scaled to the column width, reading each image size through getImageHeight and
 * getImageDimensions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos
{
    /// <summary>
    /// Represents the result of the responsive calculation how much widgets can displayed per row at once.
    /// </summary>
    internal sealed class OneRowWidthResult
    {
        /// <summary>
        /// Gets the maximum width of a widget.
        /// </summary>
        /// <value>The width of the widget.</value>
        public int WidgetWidth { get; set; }
        /// <summary>
        /// Gets how many widgets are placed in the X-Axis.
        /// </summary>
        /// <value>The number of widgets in x.</value>
        public int NumberOfWidgetsInX { get; set; }
        /// <summary>
        /// Gets the distance between the widgets in X-Axis.
        /// </summary>
        /// <value>The distance between widgets x.</value>
        public int DistanceBetweenWidgetsX { get; set; }
        /// <summary>
        /// Gets the distance the left widget item is away from the left side.
        /// </summary>
        /// <value>The distance left to widget.</value>
        public int DistanceLeftToWidget { get; set; }
    }

    internal static class ResponsiveCalculationEngine
    {
        /// <summary>
        /// Returns null for a non-positive width, which CalcRowHeights turns into an empty layout.
        /// </summary>
        private static OneRowWidthResult calculateOneWidgetWidth(int clientWidth)
        {
            if (clientWidth <= 0)
            {
                return null;
            }

            // Takes 64 pixels for the edges, twice the 32-pixel left distance returned below.
            var clientWidthWithoutSpacingAtTheEdge = clientWidth - 64;
            // Uses the widget width of the last breakpoint, in list order, whose MaxClientWidth is
            // at most clientWidth, or of the first breakpoint if none qualifies.
            var maxWidgetWidth = (DimensionInfos.MediaBreakPoints.LastOrDefault(t => t.MaxClientWidth <= clientWidth) ??
                             DimensionInfos.MediaBreakPoints.First() /*At least the smallest by default*/) /*Is not null*/.WidgetWidth;

            var numberOfWidgetsInX = 0;
            var usedWidth = 0;
            // Counts columns: a 32-pixel gap before every widget after the first, then the widget
            // itself, stopping once the total would pass the space. With 1000 pixels and 300-pixel
            // widgets, the totals 300, 632 and 964 fit but 1296 does not, giving 3.
            while (usedWidth <= clientWidthWithoutSpacingAtTheEdge)
            {
                if (numberOfWidgetsInX > 0)
                {
                    usedWidth += 32;
                }

                if (usedWidth > clientWidthWithoutSpacingAtTheEdge)
                {
                    break;
                }

                usedWidth += maxWidgetWidth;

                if (usedWidth > clientWidthWithoutSpacingAtTheEdge)
                {
                    break;
                }

                numberOfWidgetsInX++;
            }

            // A single widget wider than the space still yields one column.
            if (numberOfWidgetsInX <= 0)
            {
                numberOfWidgetsInX = 1;
            }

            // Stretches widgets to fill the row: (1000 - 2*32) / 3 = 312 in the example. The
            // stretched width is taken only when it is at most 900.
            var newWidth = (clientWidthWithoutSpacingAtTheEdge - (numberOfWidgetsInX - 1) * 32) / numberOfWidgetsInX;
            if (newWidth <= 900)
            {
                maxWidgetWidth = newWidth;
            }

            return new OneRowWidthResult
            {
                WidgetWidth = maxWidgetWidth,
                NumberOfWidgetsInX = numberOfWidgetsInX,
                DistanceBetweenWidgetsX = 32,
                DistanceLeftToWidget = 32
            };
        }

        public static WidgetRowHeightInfo CalcRowHeights(int clientWidth, System.Collections.Generic.IList<BackendWidgetInfoWrapper> infos)
        {
            var i_widthForOneWidget = calculateOneWidgetWidth(clientWidth);
            if (i_widthForOneWidget == null)
            {
                return new WidgetRowHeightInfo
                {
                    RowHeights = new WidgetRowHeight[0],
                    WidthResult = null
                };
            }

            var widgetRowHeightList = new List<WidgetRowHeight>();

            var highest = 0;
            var heightCount = 0;
            // Consecutive widgets fill a row. Once NumberOfWidgetsInX have been seen, the row
            // height is the tallest image plus the font height, 10 pixels and the vertical padding
            // of the row's last widget, SVG or bitmap.
            foreach (var i_wrapper in infos)
            {
                highest = Math.Max(getImageHeight(i_wrapper, i_widthForOneWidget), highest);

                heightCount++;
                if (heightCount >= i_widthForOneWidget.NumberOfWidgetsInX)
                {
                    var i_imagePadding = i_wrapper.IsSvgImage() ? DimensionInfos.SvgWidgetInnerPadding : DimensionInfos.BitmapWidgetInnerPadding;
                    widgetRowHeightList.Add(new WidgetRowHeight { Height = highest + ProducerSkinManager.Instance.CurrentSkin.WidgetSelectionAppearanceInfos.FontHeight + 10 + i_imagePadding.Vertical });
                    highest = 0;
                    heightCount = 0;
                }
            }

            // A trailing partial row is added only when its tallest image height is above zero,
            // and an empty list yields no rows.
            if (highest > 0)
            {
                var i_imagePadding = infos.Last().IsSvgImage() ? DimensionInfos.SvgWidgetInnerPadding : DimensionInfos.BitmapWidgetInnerPadding;
                widgetRowHeightList.Add(new WidgetRowHeight { Height = highest + ProducerSkinManager.Instance.CurrentSkin.WidgetSelectionAppearanceInfos.FontHeight + 10 + i_imagePadding.Vertical });
            }

            return new WidgetRowHeightInfo
            {
                RowHeights = widgetRowHeightList.ToArray(),
                WidthResult = i_widthForOneWidget
            };
        }

        private static int getImageHeight(BackendWidgetInfoWrapper info, OneRowWidthResult widthInfo)
        {
            var imageDimensions = getImageDimensions(info);
            int imageHeight;
            // Images wider than the widget are scaled to the widget width minus horizontal
            // padding, keeping the aspect ratio. For example, 600×400 with a width of 312 and
            // padding of 12 gives a factor of 2 and a height of 200, while narrower images keep
            // their height.
            if (imageDimensions.Width > widthInfo.WidgetWidth)
            {
                var imagePadding = info.IsSvgImage() ? DimensionInfos.SvgWidgetInnerPadding : DimensionInfos.BitmapWidgetInnerPadding;
                var fact = (double)imageDimensions.Width / (widthInfo.WidgetWidth - imagePadding.Horizontal);
                imageHeight = (int)(imageDimensions.Height / fact);
            }
            else
            {
                imageHeight = imageDimensions.Height;
            }

            return imageHeight;
        }

        private static Size getImageDimensions(BackendWidgetInfoWrapper info)
        {
            if (info.IsSvgImage())
            {
                // An explicit SvgImageSize is used before the SVG bytes are parsed.
                var explicitSize = info.UnderlyingInfo.SvgImageSize;
                if (explicitSize.HasValue)
                {
                    return explicitSize.Value;
                }

                // The cast from the byte array goes through a conversion defined on DevExpress's
                // SvgImage, and the size is truncated to int.
                var svg = (DevExpress.Utils.Svg.SvgImage) info.UnderlyingInfo.SvgImage;
                return new Size((int)svg.Width, (int)svg.Height);
            }
            else
            {
                // GetBitmapImage throws for SVG items and falls back to the skin's placeholder
                // image when no bitmap is set.
                return info.GetBitmapImage().Size;
            }
        }
    }
}
