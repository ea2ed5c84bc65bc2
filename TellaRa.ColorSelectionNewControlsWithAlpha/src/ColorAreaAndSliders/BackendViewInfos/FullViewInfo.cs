/*
 * Maps a pointer position to one of three fixed regions laid out left to right: a 200×200
 * hue/saturation field, then two 30-pixel-wide sliders, with a 10-pixel gap between each and all
 * of them inset by the control padding. The painters ask these same rectangle getters where to
 * draw, so drawing and hit testing share one geometry. Every call rebuilds its rectangles, so
 * nothing is cached.
 */
using System.Drawing;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos
{
    internal static class FullViewInfo
    {
        public static HitTestResult HitTest(Point location, int totalWidth)
        {
            var result = new HitTestResult {Location = location};

            // Points beyond the control's bounds return Outside before any region is checked.
            // Points inside the bounds but in padding or a gap return None. For example, with
            // padding P, x = P+205 falls in the gap after the field.
            if (location.X < 0 || location.Y < 0 || location.X >= totalWidth ||
                location.Y >= BackendDimensions.DimensionInfos.TotalHeight)
            {
                result.HitLocation = HitLocation.Outside;
                return result;
            }

            if (GetColorAreaRectangle().Contains(location))
            {
                result.HitLocation = HitLocation.ColorArea;
            }
            else if (GetColorSliderRectangle().Contains(location))
            {
                result.HitLocation = HitLocation.ColorSlider;
            }
            else if (GetAlphaSliderRectangle().Contains(location))
            {
                result.HitLocation = HitLocation.AlphaSlider;
            }
            else
            {
                result.HitLocation = HitLocation.None;
            }

            return result;
        }

        public static Rectangle GetColorAreaRectangle() =>
            new Rectangle(BackendDimensions.DimensionInfos.ControlPadding,
                BackendDimensions.DimensionInfos.ControlPadding,
                200, 200);

        public static Rectangle GetColorSliderRectangle() =>
            new Rectangle(BackendDimensions.DimensionInfos.ControlPadding + 200 + 10,
                BackendDimensions.DimensionInfos.ControlPadding,
                30, 200);

        public static Rectangle GetAlphaSliderRectangle() =>
            new Rectangle(BackendDimensions.DimensionInfos.ControlPadding + 200 + 10 + 30 + 10,
                BackendDimensions.DimensionInfos.ControlPadding,
                30, 200);
    }
}
