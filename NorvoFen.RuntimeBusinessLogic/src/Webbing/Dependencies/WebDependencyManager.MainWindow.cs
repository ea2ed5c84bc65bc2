namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using System;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>
	/// What changed when all pages are set dirty (the callers combine them); every page is
	/// rendered again by the next build whatever the mode, the mode is told in the log.
	/// </summary>
	[Flags]
	public enum PageSetDirtyMode
	{
		All = 0,
		EveryWhere = All,
		UntilLastChange = 1,
		Modified = UntilLastChange,
		RestrictedSearch = 2,
		BreadCrumb = 4,
		ExtraMenu = 8,
		LayoutOnly = 16,
		OnlyIfCurrentViewMode = 32,
		OnlyPhysicalFile = 64,
		PageRelatedOnly = 128,
		PublishSettingChanged = 256,
		AllPagesAndUserAttributes = 512,
		DirtyAndForceRebuildAlways = 1024,
		Rebuild = DirtyAndForceRebuildAlways
	}

	public partial class WebDependencyManager
	{
		/// <summary>Marks every page of the project to be rendered again by the next build, with the reason in the log.</summary>
		public void SetAllPagesDirty(string reason = null, PageSetDirtyMode mode = PageSetDirtyMode.All)
		{
			if (!WebProject.IsLoaded)
			{
				return;
			}

			LogCentral.Current.Info($"All pages set dirty ({mode}): {reason}");
			foreach (var page in WebProject.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All))
			{
				WebProject.PageManager.StorePageBuildState(page, PageBuildState.Dirty, StoreInformation.All);
			}
		}
	}
}
