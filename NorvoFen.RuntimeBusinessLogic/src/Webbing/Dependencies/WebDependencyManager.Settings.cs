namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using System.Collections.Generic;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	public partial class WebDependencyManager
	{
		/// <summary>Takes the pages off the build queue (they count as built), with the reason in the log.</summary>
		public void SetPagesBuilt(IEnumerable<int> pageIDs, StoreInformation storeInformation, string reason)
		{
			LogCentral.Current.Info($"Pages set built: {reason}");
			foreach (var pageID in pageIDs)
			{
				var page = WebProject.PageManager.GetPageByID(pageID);
				if (page != null)
				{
					WebProject.PageManager.StorePageBuildState(page, PageBuildState.NoBuildRequired, storeInformation);
				}
			}
		}

		/// <summary>Empties the build queue: every page counts as built.</summary>
		public void SetAllPagesBuilt(string reason)
		{
			if (!WebProject.IsLoaded) return;

			LogCentral.Current.Info($"All pages set built: {reason}");
			foreach (var page in WebProject.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.Dirty, StoreInformation.All))
			{
				WebProject.PageManager.StorePageBuildState(page, PageBuildState.NoBuildRequired, StoreInformation.All);
			}
		}
	}
}
