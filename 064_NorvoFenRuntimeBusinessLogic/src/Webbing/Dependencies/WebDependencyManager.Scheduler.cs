namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	public partial class WebDependencyManager
	{
		/// <summary>Whether a change of the page also changes the menus of other pages.</summary>
		public enum MenuCacheRelevance
		{
			Independent,
			Dependent,
			Relevant = Dependent
		}

		/// <summary>Marks a page to be rendered again by the next build, with the reason in the log.</summary>
		public void SetPageDirty(WebPage page, StoreInformation storeInformation, string reason, MenuCacheRelevance menuCacheRelevance)
		{
			if (page == null)
			{
				return;
			}

			LogCentral.Current.Info($"Page {page.ID} set dirty: {reason}");
			WebProject.PageManager.StorePageBuildState(page, PageBuildState.Dirty, storeInformation);
		}
	}
}
