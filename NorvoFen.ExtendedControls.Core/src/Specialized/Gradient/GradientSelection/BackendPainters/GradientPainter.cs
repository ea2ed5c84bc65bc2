/*
 * Draws the gradient strip in four layers: a checkerboard texture, an optional solid background, a
 * linear gradient built from the stop marks, and a one-pixel border. Paint is the control-side
 * entry. It works out the padded 32-pixel-high strip from the total width and returns early when
 * the clip misses it. CorePaint does the drawing and is also reached from GradientDrawingHelper
 * with a caller-supplied rectangle and background colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;


using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters
{
    internal static class GradientPainter
    {
        public static void Paint(Graphics graphics,
                                 Rectangle clipRectangle,
                                 int totalWidth,
                                 IEnumerable<BackendStopMarkWrapper> stopMarks)
        {
            // The strip spans the width between the left and right paddings and the top 32 pixels.
            // If both paddings were 10, a total width of 300 would give a 280-wide strip starting
            // at x 10.
            var rDrawRect = new Rectangle(DimensionInfos.GradientAreaPaddingLeft,
                                          0,
                                          totalWidth - DimensionInfos.GradientAreaPaddingLeft - DimensionInfos.GradientAreaPaddingRight,
                                          32);

            if (!clipRectangle.IntersectsWith(rDrawRect))
            {
                return;
            }

            // The wrappers are unwrapped into a list of GradientStopMark. A null sequence passes
            // null on, so only the checkerboard and border are drawn. This path never draws a
            // background colour.
            CorePaint(graphics,
                      rDrawRect,
                      stopMarks?.Select(s => s.UnderlyingStopMark)
                               .ToList(),
                      null);
        }

        public static void CorePaint(Graphics graphics,
                                     Rectangle drawRect,
                                     IList<GradientStopMark> stopMarks,
                                     Color? backgroundColor)
        {
            // The texture brush is created and disposed on each call. The checkerboard stays
            // visible wherever the later fills are not fully opaque.
            using (var checkerBrush = new TextureBrush(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.CheckerboardSkinned))
            {
                graphics.FillRectangle(checkerBrush,
                                       drawRect);
            }

            if (backgroundColor != null)
            {
                Rectangle rBackgroundRect = drawRect;
                graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(backgroundColor.Value),
                                       rBackgroundRect);
            }

            // With a null or empty list no gradient is drawn, leaving the checkerboard and any
            // background uncovered.
            if (stopMarks != null && stopMarks.Any())
            {
                // ColorBlend requires its first position to be 0 and its last to be 1, so copies
                // of the first and last marks are pinned to 0 and 100. Cloning leaves the caller's
                // marks unchanged. For example, marks at 20% red and 70% blue give positions 0,
                // 0.2, 0.7 and 1 with colours red, red, blue and blue, so both ends are solid.
                var rStopMarkStart = stopMarks.First()
                                              .Clone();
                rStopMarkStart.PercentagePosition = 0;

                var rStopMarkEnd = stopMarks.Last()
                                            .Clone();
                rStopMarkEnd.PercentagePosition = 100;

                var rAll = new List<GradientStopMark>
                {
                    rStopMarkStart
                };
                // The marks are added in list order and not sorted here. The positions therefore
                // only rise from 0 to 1 when the list is already ordered by PercentagePosition.
                rAll.AddRange(stopMarks);
                rAll.Add(rStopMarkEnd);

                var rColors = new List<Color>();
                var rPositions = new List<float>();

                foreach (var stopMark in rAll)
                {
                    // Percent is scaled to the 0 to 1 range that ColorBlend uses, so 25 becomes
                    // 0.25.
                    float rPosition = stopMark.PercentagePosition / 100f;
                    rColors.Add(stopMark.Color);
                    rPositions.Add(rPosition);
                }

                var rColorBlend = new ColorBlend
                {
                    Colors = rColors.ToArray(),
                    Positions = rPositions.ToArray(),
                };

                // The brush runs horizontally from the left edge to the right edge of drawRect.
                // Setting InterpolationColors replaces the two end colours passed to the
                // constructor.
                using (var rBrush = new LinearGradientBrush(new Point(drawRect.Left, drawRect.Top),
                                                            new Point(drawRect.Right, drawRect.Top),
                                                            rStopMarkStart.Color,
                                                            rStopMarkEnd.Color)
                                   { InterpolationColors = rColorBlend })
                {
                    Rectangle rGradientRect = drawRect;
                    graphics.FillRectangle(rBrush,
                                           rGradientRect);
                }
            }

            // DrawRectangle covers one extra pixel on the right and bottom, so width and height
            // are reduced by one to keep the border inside drawRect.
            Rectangle rBorderRectangle = new Rectangle(drawRect.Left,
                                                       drawRect.Top,
                                                       drawRect.Width - 1,
                                                       drawRect.Height - 1);

            graphics.DrawRectangle(ProducerSkinManager.Instance
                                                      .GetUntranslatedPen(DimensionInfos.Colors.GradientBorderColor),
                                   rBorderRectangle);
        }
    }
}
