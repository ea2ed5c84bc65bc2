/*
 * Maps picture alignments between MSHTML elements and the ImageAlignments enum. GetAlignment reads
 * the align attribute of an img element first and falls back to the inline float and
 * vertical-align styles. ApplyCss writes only those styles and clears align, so a later read takes
 * the style path. Margins come from a fixed table per alignment and are written as pixel values.
 */
using System;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.Main.Html.Common;

namespace NorvoFen.Main.Html.Editor {
    internal static class ImageAlignmentsHelper {
        public static ImageAlignments GetAlignment(mshtml.IHTMLElement element) {
            mshtml.IHTMLImgElement img=element as mshtml.IHTMLImgElement;

            // The align attribute wins over the style; it is compared lowercased, and a value
            // outside the cases below, such as "top", falls through to the style checks.
            if (!string.IsNullOrEmpty(img?.align)) {
                switch (img.align.ToLowerInvariant()) {
                    // Both absmiddle and middle map to Middle.
                    case "absmiddle":
                        return ImageAlignments.Middle;
                    case "baseline":
                        return ImageAlignments.BaseLine;
                    case "left":
                        return ImageAlignments.Left;
                    case "middle":
                        return ImageAlignments.Middle;
                    case "right":
                        return ImageAlignments.Right;
                }
            }

            // A null float or vertical-align becomes an empty string, so the comparisons below
            // need no null checks. For example, float left together with vertical-align middle
            // matches none of the four cases and gives Empty.
            string styleFloat=(element.style.styleFloat ?? string.Empty).ToLowerInvariant();
            string verticalAlign=(ConvertHelper.ToString(element.style.verticalAlign) ?? string.Empty).ToLowerInvariant();

            // Each case needs the other property to be empty, which is the pair ApplyCss writes.
            if (styleFloat=="left" && verticalAlign==string.Empty) {
                return ImageAlignments.Left;
            }
            if (styleFloat=="right" && verticalAlign==string.Empty) {
                return ImageAlignments.Right;
            }
            if (styleFloat==string.Empty && verticalAlign=="middle") {
                return ImageAlignments.Middle;
            }
            if (styleFloat==string.Empty && verticalAlign=="baseline") {
                return ImageAlignments.BaseLine;
            }
            return ImageAlignments.Empty;
        }

        /// <summary>
        /// Floating alignments get 4px top, 10px bottom and 20px on the side that faces the text;
        /// the other alignments get no margin. An undefined enum value throws.
        /// </summary>
        public static Padding GetAlignmentMargins(ImageAlignments alignment) {
            switch (alignment) {
                case ImageAlignments.Empty:
                    return Padding.Empty;
                case ImageAlignments.Left:
                    return new Padding(0, 4, 20, 10);
                case ImageAlignments.Right:
                    return new Padding(20, 4, 0, 10);
                case ImageAlignments.Middle:
                    return Padding.Empty;
                case ImageAlignments.BaseLine:
                    return Padding.Empty;
                default:
                    throw new ArgumentOutOfRangeException("alignment");
            }
        }

        /// <summary>
        /// Every case sets both style properties, so a switch from Left to Middle leaves no float
        /// behind. An undefined value throws before anything is written.
        /// </summary>
        public static void ApplyCss(mshtml.IHTMLElement element,ImageAlignments alignment) {
            switch (alignment) {
                case ImageAlignments.Empty:
                    element.style.styleFloat=string.Empty;
                    element.style.verticalAlign=string.Empty;
                    break;
                case ImageAlignments.Left:
                    element.style.styleFloat="left";
                    element.style.verticalAlign=string.Empty;
                    break;
                case ImageAlignments.Right:
                    element.style.styleFloat="right";
                    element.style.verticalAlign=string.Empty;
                    break;
                case ImageAlignments.Middle:
                    element.style.styleFloat=string.Empty;
                    element.style.verticalAlign="middle";
                    break;
                case ImageAlignments.BaseLine:
                    element.style.styleFloat=string.Empty;
                    element.style.verticalAlign="baseline";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("alignment");
            }

            // Clearing align keeps an old attribute from taking precedence over the style in
            // GetAlignment.
            mshtml.IHTMLImgElement img=element as mshtml.IHTMLImgElement;
            if (img!=null) {
                img.align=string.Empty;
            }
        }

        /// <summary>
        /// Each value is written as a pixel string; for example, 20 becomes "20px".
        /// </summary>
        public static void ApplyMargins(mshtml.IHTMLElement element,int marginLeft,int marginTop,int marginRight,int marginBottom) {
            element.style.marginLeft=string.Format("{0}px", marginLeft);
            element.style.marginTop=string.Format("{0}px", marginTop);
            element.style.marginRight=string.Format("{0}px", marginRight);
            element.style.marginBottom=string.Format("{0}px", marginBottom);
        }

        /// <summary>
        /// For Right this writes 20px left, 4px top, 0px right and 10px bottom.
        /// </summary>
        public static void ApplyMargins(mshtml.IHTMLElement element,ImageAlignments alignment) {
            Padding alignmentMargins=GetAlignmentMargins(alignment);
            ApplyMargins(element, alignmentMargins.Left, alignmentMargins.Top, alignmentMargins.Right, alignmentMargins.Bottom);
        }
    }
}
