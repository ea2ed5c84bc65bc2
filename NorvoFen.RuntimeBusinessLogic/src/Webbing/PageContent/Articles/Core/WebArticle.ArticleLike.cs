/*
 * Lets a WebArticle serve as an IArticleLike by exposing its article style through that interface.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

	public partial class WebArticle : IArticleLike
	{
		/// <summary>
		/// Each read looks the style up again through GetStyle, so it is null without project or
		/// style name.
		/// </summary>
		IArticleStyleLike IArticleLike.Style => ArticleStyle;
	}
}
