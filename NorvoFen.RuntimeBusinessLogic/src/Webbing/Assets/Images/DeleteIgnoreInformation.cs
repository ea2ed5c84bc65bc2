namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	/// <summary>The referers whose use of an image does not keep it from being deleted (e.g. the article that deletes it).</summary>
	public class DeleteIgnoreInformation
	{
		public int[] IgnoredRefererArticleIDs { get; set; }

		public int[] IgnoredRefererShopArticleIDs { get; set; }
	}
}
