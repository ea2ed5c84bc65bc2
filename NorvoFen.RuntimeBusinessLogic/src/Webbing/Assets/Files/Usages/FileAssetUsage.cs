namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files.Usages
{
	/// <summary>A place (an article on a page) that uses a file asset.</summary>
	public class FileAssetUsage
	{
		public int ArticleID { get; set; }

		public int PageID { get; set; }
	}
}
