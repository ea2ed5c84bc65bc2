/*
 * Describes one article reorder from start to destination: for each side, the area name, paragraph
 * ID, paragraph column ID and the article IDs there, plus the ID of the article being moved.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.MoveUpDown
{
    internal sealed class ArticlesReorderInformation
    {
        public string StartAreaName { get; set; }

        public int StartParagraphID { get; set; }

        public int StartParagraphColumnID { get; set; }

        public int[] StartArticleIDs { get; set; }

        public string DestinationAreaName { get; set; }

        public int DestinationParagraphID { get; set; }

        public int DestinationParagraphColumnID { get; set; }

        public int[] DestinationArticleIDs { get; set; }

        public int MovedArticleID { get; set; }
    }
}
