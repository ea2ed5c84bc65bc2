namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

	public partial class WebArticle : IArticleLike
	{
	}
}
