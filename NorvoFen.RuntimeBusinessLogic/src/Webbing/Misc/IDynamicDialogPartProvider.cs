namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// What a dynamically built edit dialog part edits: the article, its style (whose field
	/// definitions make the controls) and the values the controls read and write.
	/// </summary>
	public interface IDynamicDialogPartProvider
	{
		IArticleStyleLike ArticleStyle { get; }

		WebArticle Article { get; }

		/// <summary>True while the edited object is not stored yet.</summary>
		bool IsNew { get; }

		StringObjectDictionary Values { get; }
	}
}
