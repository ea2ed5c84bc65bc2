namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping
{
	using System.IO;
	using System.Linq;

	public static class IncompleteArticleGroupHelper
	{
		/// <summary>
		/// Whether a group read from a folder lacks what it needs to be inserted (its
		/// articlegroup.json or one of its image files), e.g. after a download broke off; such a
		/// group is fetched again.
		/// </summary>
		public static bool IsArticleGroupIncomplete(ArticleGroup articleGroup)
		{
			var folder = articleGroup?.LoadedFromJsonFolderPath;
			if (folder == null)
			{
				return false;
			}

			return !File.Exists(Path.Combine(folder, ArticleGroup.JsonFileName)) ||
			       articleGroup.ImageFiles.Values.Any(f => !File.Exists(Path.Combine(folder, ExportImport.ArticleGroupExporter.ImagesFolderName, f)));
		}
	}
}
