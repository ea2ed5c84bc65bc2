namespace NorvoFen.RuntimeBusinessLogic.Webbing.Base
{
	using NorvoFen.CommonInterfaces;

	/// <summary>What has field values like an article: an article, a container, a paragraph or a column.</summary>
	public interface IArticleLike
	{
		StringObjectDictionary Values { get; }
	}
}
