/*
 * Data holder for a new-article category: display text, sort position, a free tag and its items.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NewArticle.Infos
{
    public class BaseCategoryInfo
    {
        public int OrderPosition { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public BaseItemInfo[] Items { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
