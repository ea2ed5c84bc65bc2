namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.CommonInterfaces;

	/// <summary>An article carries its own CSS class and inline style.</summary>
	public partial class WebArticle : ICssProps
	{
	}
}
