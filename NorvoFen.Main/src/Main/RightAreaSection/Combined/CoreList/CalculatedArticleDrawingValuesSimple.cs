/*
 * Holds a content rectangle, four SVG images and an optional image color as settable
 * auto-properties on top of CalculatedArticleDrawingValuesCoreSimple. None of them computes
 * anything, so whoever fills an instance sets each one.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{

    /// <summary>
    /// Dient dem Berechnen einiger Variablen ohne Kenntnis des verwendeten Render-Codes.
    /// </summary>
    internal class CalculatedArticleDrawingValuesSimple : CalculatedArticleDrawingValuesCoreSimple
    {

        #region EigenschaftenLogik



        public Rectangle ContentRectangle
        {
            get;
            set;
        }



        public SvgImage RssSvgImage
        {
            get;
            set;
        }



        public SvgImage SymlinkSvgImage
        {
            get;
            set;
        }



        public SvgImage SymlinkTargetSvgImage
        {
            get;
            set;
        }



        public SvgImage ArticleSvgImage
        {
            get;
            set;
        }



        /// <summary>
        /// Null means no alternative color was set, which the nullable type keeps distinct from
        /// every real Color.
        /// </summary>
        public Color? AltImageColor
        {
            get;
            set;
        }



        #endregion



    }

}
