/*
 * Holds the fonts and colors for drawing a selectable gallery of grouped items, as plain settable
 * properties with no validation or defaults, so an unassigned Font is null and an unassigned Color
 * is Color.Empty.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public sealed class ArticleSelectGalleryDimensions
    {
        public Font GroupFont { get; set; }
        
        public Font ItemFont { get; set; }

        public Color BackgroundColor { get; set; }
        
        public Color SeparatorLineColor { get; set; }

        public Color IconNormalColor { get; set; }
        
        public Color IconSelectedColor { get; set; }

        public Color GroupTextColor { get; set; }


        /// <summary>
        /// Text colors pair a normal or selected state with a hover variant of each.
        /// </summary>
        public Color ItemNormalTextColor { get; set; }
        
        public Color ItemNormalHoverTextColor { get; set; }


        public Color ItemSelectedTextColor { get; set; }
        
        public Color ItemSelectedHoverTextColor { get; set; }


        public Color ItemNormalBackgroundColor { get; set; }
        
        public Color ItemNormalHoverBackgroundColor { get; set; }


        public Color ItemSelectedBackgroundColor { get; set; }
        
        public Color ItemSelectedHoverBackgroundColor { get; set; }
    }
}
