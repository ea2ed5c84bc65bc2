namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

	/// <summary>An article is what its edit dialog's dynamically built part edits.</summary>
	public partial class WebArticle : IDynamicDialogPartProvider
	{
		IArticleStyleLike IDynamicDialogPartProvider.ArticleStyle => ArticleStyle;

		WebArticle IDynamicDialogPartProvider.Article => this;

		/// <summary>Whether the article is not stored yet.</summary>
		public bool IsNew => ID <= 0;
	}
}
