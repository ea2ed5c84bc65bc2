/*
 * Carries the start and destination location of a dragged article, the article ID lists of both,
 * and the moved article's ID for ArticleChangeOrderController.ReorderArticles.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleMoveUpDown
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

      /// <summary>
      /// The order of these IDs becomes the stored order; ReorderArticles uses them only when there
      /// are at least two.
      /// </summary>
      public int[] DestinationArticleIDs { get; set; }

      public int MovedArticleID { get; set; }
   }
}
