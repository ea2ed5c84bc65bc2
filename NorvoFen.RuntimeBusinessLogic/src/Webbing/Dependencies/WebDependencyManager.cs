namespace NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>How far the pages are checked before a build.</summary>
	public enum CheckAndSetVisibilityMode
	{
		/// <summary>Only the pages the build renders.</summary>
		Partially,

		/// <summary>Every page of the project.</summary>
		Completely
	}

	/// <summary>What the pages of a project depend on.</summary>
	public partial class WebDependencyManager
	{
		public WebDependencyManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>Whether the page and every page above it are active: a page below an inactive page is not part of the website.</summary>
		public bool IsPageReachable(WebPage page)
		{
			for (var p = page; p != null && !p.IsProjectFolder; p = p.ParentPage)
			{
				if (!p.IsActive) return false;
			}
			return true;
		}
	}
}
