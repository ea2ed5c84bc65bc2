namespace NorvoFen.RuntimeBusinessLogic.Webbing.Base
{
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

	/// <summary>What has field values like an article: an article, a container, a paragraph or a column.</summary>
	public interface IArticleLike
	{
		StringObjectDictionary Values { get; }

		/// <summary>The style whose fields the values belong to; null when there is none.</summary>
		IArticleStyleLike Style { get; }
	}
}
