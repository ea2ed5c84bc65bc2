namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

	public partial class WebPageManager
	{
		/// <summary>
		/// Gives a page the rights of its parent page (or project folder), and with
		/// <paramref name="includeSubPages"/> its pages below as well, e.g. after it was added,
		/// pasted or moved (by <paramref name="user"/>).
		/// </summary>
		public void PushSubPagePermissionDown(WebPage page, WebUser user, bool includeSubPages, StoreInformation storeInformation)
		{
			var parent = page?.ParentPage;
			if (parent == null)
			{
				return;
			}

			var entries = WebProject.PermissionManager.GetPagePermissions(parent.ID);
			WebProject.PermissionManager.SetPagePermissions(page.ID, entries);
			if (includeSubPages)
			{
				foreach (var childID in GetAllChildPageIDsDeep(page.ID, PageActiveMode.All, PageDirtyMode.All, storeInformation).ToList())
				{
					WebProject.PermissionManager.SetPagePermissions(childID, entries);
				}
			}
		}
	}
}
