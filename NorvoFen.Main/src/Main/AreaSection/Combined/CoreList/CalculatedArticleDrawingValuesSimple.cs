/*
 * Carries mutable drawing values beyond those of its base class; until assigned, the rectangle is
 * all zero and the images and the nullable color are null.
 */
using System.Drawing;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList {
    class CalculatedArticleDrawingValuesSimple : CalculatedArticleDrawingValuesCoreSimple {
        public Rectangle ContentRectangle { get; set; }
        public Image RssImage { get; set; }
        public Image GhostImage { get; set; }
        public Image ArticleImage { get; set; }
        public Color? AltImageColor { get; set; }
    }
}
