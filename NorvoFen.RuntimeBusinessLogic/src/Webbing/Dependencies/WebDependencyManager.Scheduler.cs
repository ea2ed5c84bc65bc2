namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using System.Linq;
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
			Relevant = Dependent,
			// The scheduler's copy of the widget download names Dependent where the main program names Final.
			Final = Dependent,
			Essential = Dependent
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

			// Every page's menu shows the pages right below the project folder: a change of one, as it is or as it was stored, changes them all.
			if (menuCacheRelevance != MenuCacheRelevance.Independent &&
			    new[] { page, WebProject.PageManager.GetPageByID(page.ID) }.Any(p => p != null && p.ParentID == p.ProjectFolderID))
			{
				SetAllPagesDirty(reason, PageSetDirtyMode.UntilLastChange);
			}
		}

		/// <summary>Marks every page below a page to be rendered again by the next build, with the reason in the log.</summary>
		public void SetSubtreeDirty(WebPage page, StoreInformation storeInformation, string reason)
		{
			if (page == null)
			{
				return;
			}

			LogCentral.Current.Info($"Pages below page {page.ID} set dirty: {reason}");
			foreach (var childPage in WebProject.PageManager.GetPagesWithIDs(
				WebProject.PageManager.GetAllChildPageIDsDeep(page.ID, PageActiveMode.All, PageDirtyMode.All, storeInformation).ToArray()))
			{
				WebProject.PageManager.StorePageBuildState(childPage, PageBuildState.Dirty, storeInformation);
			}
		}
	}
}
