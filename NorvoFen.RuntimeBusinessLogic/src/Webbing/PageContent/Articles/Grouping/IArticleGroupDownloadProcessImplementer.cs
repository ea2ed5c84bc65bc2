namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping
{
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Fetches article groups from the article group library (the main program implements it).</summary>
	public interface IArticleGroupDownloadProcessImplementer
	{
		/// <summary>Fetches a newer or complete copy of the group; true when one was unpacked.</summary>
		bool CheckDownloadArticleGroup(WebProject webProject, ArticleGroup articleGroup, Cancelable cancelable);
	}
}
