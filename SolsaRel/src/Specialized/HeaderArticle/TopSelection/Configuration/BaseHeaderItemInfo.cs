/*
 * Holds one strip entry's title and thumbnail image, plus a free Tag object for caller data.
 */
using System.Drawing;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration
{
    public class BaseHeaderItemInfo
    {
        public string Title { get; set; }
        public object Tag { get; set; }
        public Image ThumbnailImage { get; set; }
    }
}
