namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Addresses and places of pages of a project, as the page tree, the preview and publishing ask for them.</summary>
	public class WebPageController
	{
		public WebPageController(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>
		/// The address of the page on the web server the project is published to: the project's
		/// WWW address and the page's output file ("https://example.org/about/team.html"); the file
		/// alone when no address is set.
		/// </summary>
		public string GetAbsolutePageUrlOnWebServer(WebPage page, Layout layout, StoreInformation storeInformation)
		{
			var relativePath = WebProject.PageManager.GetRelativePageOutputFilePath(page, layout, storeInformation).FullName.Replace('\\', '/');
			var www = WebProject.SettingsGeneral.WwwAddressWithProtocol;
			return string.IsNullOrEmpty(www) ? relativePath : www.TrimEnd('/') + @"/" + relativePath;
		}

		/// <summary>The IDs of the pages from the one right below the project folder down to the page.</summary>
		public int[] GetPathToRoot(WebPage page)
		{
			return page == null
				? new int[0]
				: WebProject.PageManager.GetPathToRootPagesIgnoreProjectFolders(page.ID).Select(p => p.ID).ToArray();
		}
	}
}
