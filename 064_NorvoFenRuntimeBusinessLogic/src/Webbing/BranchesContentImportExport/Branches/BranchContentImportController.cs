// How the pages of a content file are read (no file of the product shows the format; this is
// the plainest reading its caller, the shop filling, implies): the "articleGroup" node holds
// "pages/page" nodes; each "page" node has the attributes ObjectID, Name, Title, Description and
// FileName (the WebPage properties of those names) and may hold "page" nodes for its child pages.
// Top-level pages go below the project's first project folder, after its last page.
namespace NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches
{
	using System.Xml;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Brings content (an "articleGroup" node of a content file) into a project.</summary>
	public static class BranchContentImportController
	{
		/// <summary>
		/// Creates the pages of <paramref name="articleGroup"/> (not its assets) in the project. With
		/// <paramref name="skipExistingPages"/> a page whose ObjectID the project already has is not
		/// made again (its child pages are looked at below it); else it is made as a new page with a
		/// new ObjectID.
		/// </summary>
		public static void ImportPagesOnly(WebProject project, XmlNode articleGroup, bool skipExistingPages)
		{
			var pages = articleGroup?.SelectNodes(@"pages/page");
			if (pages == null)
			{
				return;
			}

			var projectFolder = project.PageManager.GetFirstProjectFolder();
			foreach (XmlNode node in pages)
			{
				importPage(project, projectFolder, node, skipExistingPages);
			}
		}

		private static void importPage(WebProject project, WebPage parentPage, XmlNode node, bool skipExistingPages)
		{
			var objectID = attribute(node, @"ObjectID");
			var existing = string.IsNullOrEmpty(objectID) ? null : project.PageManager.GetPageByObjectID(objectID);

			var page = existing;
			if (existing == null || !skipExistingPages)
			{
				page = WebPageManager.FactorNewPage(parentPage);
				page.ObjectID = existing == null ? objectID : null;
				page.Name = attribute(node, @"Name");
				page.Title = attribute(node, @"Title");
				page.Description = attribute(node, @"Description");
				page.FileName = attribute(node, @"FileName");
				page.OrderPosition = project.PageManager.GetMaxChildPosition(parentPage) + 1;
				page.Store();

				new WebPageNewArticleController(project).AddDefaultArticleToPage(StoreInformation.All, page);
			}

			foreach (XmlNode child in node.SelectNodes(@"page"))
			{
				importPage(project, page, child, skipExistingPages);
			}
		}

		private static string attribute(XmlNode node, string name)
		{
			return node.Attributes?[name]?.Value;
		}
	}
}
