/*
 * Outcome of a delete request; the two IDs are filled in only for WantGoto.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.DeleteArticle
{
	internal sealed class DeleteResultInformation
	{
		public DeleteResult DeleteResult { get; set; }
		public int PageID { get; set; }
		public int PageItemID { get; set; }
	}
}
