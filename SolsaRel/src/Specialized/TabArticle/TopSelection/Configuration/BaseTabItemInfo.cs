/*
 * Plain item data holding a display title and an arbitrary Tag object.
 */
namespace SolsaRel.Specialized.TabArticle.TopSelection.Configuration
{
    public class BaseTabItemInfo
    {
        public object Tag { get; set; }

        public string Title { get; set; }
    }
}
