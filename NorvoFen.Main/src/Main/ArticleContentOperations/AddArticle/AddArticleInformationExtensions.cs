/*
 * Gives the page that an added or pasted article lands on, which here is simply the information's
 * Page.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;




namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{
	internal static class AddArticleInformationExtensions
	{
		public static WebPage GetDestinationPage(this AddArticleInformation information)
		{
			return information.Page;
		}
	}
}
