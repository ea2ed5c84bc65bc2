namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	/// <summary>Which pages a query returns by their active flag. The names are one meaning each, spelled as the callers do.</summary>
	public enum PageActiveMode
	{
		All = 0,
		Any = All,
		Indifferent = All,
		ActiveOrInactive = All,
		IncludeInactivePages = All,

		ActiveOnly = 1,
		Active = ActiveOnly,
		OnlyActive = ActiveOnly,
		IsActive = ActiveOnly,
		ReturnOnlyActive = ActiveOnly
	}

	/// <summary>Which pages a query returns by their visible flag.</summary>
	public enum PageVisibleMode
	{
		All = 0,
		Any = All,
		VisibleAndInvisible = All,
		ReturnVisibleAndHidden = All,
		IncludeInvisiblePages = All,
		ShowHiddenPages = All,

		VisibleOnly = 1,
		Visible = VisibleOnly,
		OnlyVisible = VisibleOnly,
		IsNotHidden = VisibleOnly,
		Site = VisibleOnly
	}

	/// <summary>Whether a page must be rendered again (kept in [Page].[BuildState] and [PreviewBuildState]).</summary>
	public enum PageBuildState
	{
		NoBuildRequired = 0,
		Up2Date = NoBuildRequired,
		Clean = NoBuildRequired,
		Published = NoBuildRequired,

		BuildRequired = 1,
		Dirty = BuildRequired,
		Modified = BuildRequired,
		NotUpToDate = BuildRequired,
		ContentChanged = BuildRequired,
		DoBuild = BuildRequired,
		BuildPending = BuildRequired,
		BuildIntended = BuildRequired,
		TreeOutputDate = BuildRequired,
		Building = BuildRequired,

		/// <summary>No output written yet: not a page that needs its build again (<see cref="BuildRequired"/>).</summary>
		NotBuiltAtAll = 2
	}

	/// <summary>What a row of the page table is.</summary>
	public enum PageType
	{
		Normal = 0,

		/// <summary>A root folder of pages.</summary>
		ProjectFolder = 1,

		/// <summary>A page that forwards to <see cref="WebPage.TargetUrl"/>.</summary>
		ExternalForwarder = 2
	}

	/// <summary>What is selected in the page tree.</summary>
	public enum TreeSelectionMode
	{
		None,
		Root,
		ProjectFolder,
		Page,
		ExternalLink,
		ForwarderPage
	}
}

namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	/// <summary>How the page tree shows its root: the project folders, or their pages right away.</summary>
	public enum TreeRootMode
	{
		Normal,

		/// <summary>The pages of the one project folder at the root.</summary>
		Simplified,

		/// <summary>Each project folder at the root with its pages.</summary>
		SimplifiedMultipleProjectFolders
	}

	/// <summary>Which pages a query returns by their build state.</summary>
	public enum PageDirtyMode
	{
		All = 0,
		Any = All,
		AcceptAll = All,

		/// <summary>Only pages that must be rendered again.</summary>
		Dirty = 1,

		/// <summary>Only pages that are up to date.</summary>
		Original = 2
	}

	/// <summary>Where a page was selected.</summary>
	public enum PageSelectSource
	{
		Dialog,
		OnNavigatingHandler
	}
}
