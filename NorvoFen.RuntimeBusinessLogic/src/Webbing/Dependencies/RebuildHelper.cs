namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class RebuildHelper
	{
		/// <summary>Lets the next build render every page of the project again (e.g. after the publishing settings changed).</summary>
		public static void SetWebProjectRebuildAll(WebProject project, StoreInformation storeInformation)
		{
			if (project == null || !project.IsLoaded) return;

			foreach (var page in project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, storeInformation))
			{
				project.PageManager.StorePageBuildState(page, PageBuildState.Dirty, storeInformation);
			}
		}
	}
}
