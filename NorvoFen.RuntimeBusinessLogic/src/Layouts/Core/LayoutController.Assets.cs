namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System.Linq;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

	public static partial class LayoutController
	{
		/// <summary>
		/// Queues the copying of the layout's asset files (stylesheets, scripts, pictures) into the
		/// project's output for the next build, replacing the jobs of them queued so far; with
		/// <paramref name="allAssetsToo"/> the project's image and file assets as well.
		/// <paramref name="force"/> queues them even when no job of them was queued before.
		/// </summary>
		public static void HighLevelForceAllTemplateAssetsCopied(WebProject webProject, bool force, bool allAssetsToo, string reason)
		{
			if (webProject == null || !webProject.IsLoaded)
			{
				return;
			}

			using (var manager = new RenderFileOperationManager(webProject.Context.GlobalFolderEnvironment, webProject, StoreInformation.All))
			{
				var types = allAssetsToo
					? new[] { FileOperationOriginalType.MainPageTemplate, FileOperationOriginalType.ImageAsset, FileOperationOriginalType.FileAsset }
					: new[] { FileOperationOriginalType.MainPageTemplate };

				if (!force && !manager.GetAllDirtyJobsForGui().Any(j => types.Contains(j.OriginalType)))
				{
					return;
				}

				manager.ClearCache(types);
				var jobs = manager.GenerateTodoJobCopyAll().Where(j => types.Contains(j.OriginalType)).ToList();
				jobs.ForEach(j => j.Store());
				LogCentral.Current.Info($"{jobs.Count} asset files of the layout queued for copying ({reason}).");
			}
		}
	}
}
