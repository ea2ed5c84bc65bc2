/*
 * Converts between points and item rectangles in the picker's map coordinates. Layouts sit in
 * side-by-side columns, each holding a caption strip, a layout frame, a 12-pixel gap and a row of
 * variant frames. HitTest finds the item under a point, and the CalcDrawRectangle methods give the
 * same areas for drawing.
 */
using System;
using System.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos {
    internal class HitTestResult {
        /// <summary>
        /// Empty has both members null. HitTest returns a fresh instance on a miss, so test with
        /// IsOnAny, which also treats a null result as a miss.
        /// </summary>
        public static readonly HitTestResult Empty = new HitTestResult();
        public BackendLayoutWrapper Layout { get; set; }
        public BackendVariantWrapper Variant { get; set; }
    }

    internal static class HitTestResultExtensions {
        public static bool IsOnLayout(this HitTestResult one) => one?.Layout != null;

        public static bool IsOnVariant(this HitTestResult one) => one?.Variant != null;

        public static bool IsOnAny(this HitTestResult one) => one != null && (one.Layout != null || one.Variant != null);
    }


    internal static class OneCombinedItemViewInfo {
        /// <param name="location">Point relativ zur Map</param>
        public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos) {
            var ret = new HitTestResult();
            location.X = location.X;
            // Columns are the block width plus a 22-pixel gap. With a block of 200 they are 222
            // wide: X = 470 is column 2 at offset 26, inside the block, while offsets 200 to 221
            // fall in the gap and miss.
            int totalWidth = DimensionInfos.OneLayoutBlockWidth + 22;
            int xv = location.X / totalWidth;
            if(xv >= 0 && xv < infos.Length) {
                var x = location.X % totalWidth;
                if(x < DimensionInfos.OneLayoutBlockWidth) {
                    var fontHeight = DimensionInfos.FontHeight;
                    var fontAndGapHeight = fontHeight + 8;
                    
                    // The caption strip of FontHeight + 8 pixels hits nothing, and both band
                    // bounds are inclusive.
                    if(location.Y >= fontAndGapHeight && location.Y <= fontAndGapHeight + ImageInfos.LayoutRahmenHeight) {
                        ret.Layout = infos[xv];
                    } else if(location.Y >= fontAndGapHeight + ImageInfos.LayoutRahmenHeight + 12 && location.Y <= fontAndGapHeight + ImageInfos.LayoutRahmenHeight + 12 + ImageInfos.VariantenRahmenHeight) {
                        BackendLayoutWrapper innerControl = infos[xv];
                        BackendVariantWrapper info = doVariantHitTest(x, innerControl.Variants);
                        if(info != null) {
                            // A variant hit leaves Layout null, so a result never names both a
                            // layout and a variant.
                            ret.Layout = null;
                            ret.Variant = info;
                        }
                    }
                }
            }
            return ret;
        }

        private static BackendVariantWrapper doVariantHitTest(int posX, BackendVariantWrapper[] variants) {
            // Each slot is the frame width plus one separator pixel. With width 40, offset 85 is
            // variant 2 at 3 pixels in, while offset 81 lands on the separator after variant 1 and
            // returns null.
            int total = ImageInfos.VariantenRahmenWidth + 1;
            int xv = posX / total;
            if(xv >= 0 && xv < variants.Length) {
                var variant = variants[xv];
                if(posX % total < ImageInfos.VariantenRahmenWidth) {

                    return variant;
                }
            }
            return null;
        }
    }

    internal static class OneLayoutViewInfo {
        public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout) {
            if(layout == null) return Rectangle.Empty;
            // Null gives Rectangle.Empty; otherwise the rectangle starts at the top and spans the
            // caption strip plus the frame.
            int x = layout.Index * (ImageInfos.LayoutRahmenWidth + 22);
            int y = 0;
            return new Rectangle(x, y, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight + DimensionInfos.FontHeight + 8);
        }
    }

    internal static class SingleVariantViewInfo {
        public static Rectangle CalcDrawRectangle(BackendVariantWrapper variant) {
            if(variant == null) return Rectangle.Empty;
            int x1 = variant.Parent.Index * (ImageInfos.LayoutRahmenWidth + 22);
            // y1 skips the caption, the layout frame and the 12-pixel gap, matching HitTest's
            // variant band. The x offset is the parent's column plus the variant's slot.
            int y1 = DimensionInfos.FontHeight + 8 + ImageInfos.LayoutRahmenHeight + 12;
            int x2 = variant.Index * (ImageInfos.VariantenRahmenWidth + 1);
            return new Rectangle(x1 + x2, y1, ImageInfos.VariantenRahmenWidth, ImageInfos.VariantenRahmenHeight);
        }
    }
}
