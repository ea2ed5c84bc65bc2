namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// A container, paragraph or column is what the dynamically built part of its edit panel edits:
	/// its field values, by the fields of the layout's style named as its kind ("Container",
	/// "Paragraph", "ParagraphColumn"); a layout without such a style gives it no fields.
	/// </summary>
	public abstract partial class WebPageContentEntity : IDynamicDialogPartProvider, IEmpty, NorvoFen.RuntimeBusinessLogic.Webbing.Base.IArticleLike
	{
		/// <summary>The layout's style for this kind of entity; null when the layout has none.</summary>
		public IArticleStyleLike ArticleStyle =>
			WebProject == null
				? null
				: new ScopedTemplateContentReadController(WebProject.Context.GetFolderScopeSearchContext(WebProject)).GetArticleStyle(TableName);

		WebArticle IDynamicDialogPartProvider.Article => null;

		IArticleStyleLike NorvoFen.RuntimeBusinessLogic.Webbing.Base.IArticleLike.Style => ArticleStyle;

		/// <summary>Whether the entity is not stored yet.</summary>
		public bool IsNew => ID <= 0;

		public bool IsEmpty => ID <= 0;
	}
}
