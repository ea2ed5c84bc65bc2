/*
 * Lets pages take part in hierarchy moves: parent and children come from the page manager, and the
 * comma-separated chain of ancestor IDs is built on first use and cached until a new parent is
 * set.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Hierarchy;

	public partial class WebPage : IHierarchy
	{
		private string _parentHierarchyIDs;

		int IHierarchy.HierarchyItemID => ID;

		string IHierarchy.HierarchyItemTypeName => Type.ToString();

		IHierarchy IHierarchy.ParentHierarchyItem => ParentPage;

		IHierarchy[] IHierarchy.ChildHierarchyItems => PageManager.GetPageChildPages(this).Cast<IHierarchy>().ToArray();

		string IHierarchy.ParentHierarchyIDs
		{
			get
			{
				if (_parentHierarchyIDs == null)
				{
					((IHierarchy) this).RecalculateParentHierarchyIDs();
				}

				return _parentHierarchyIDs;
			}
		}

		int IHierarchy.ParentHierarchyItemID => ParentID;

		void IHierarchy.RecalculateParentHierarchyIDs()
		{
			var ids = new List<int>();
			// Starts with the page's own ID, so a loop in the parent chain ends the walk. Example:
			// parents 4, then 2, then 1 give "1,2,4", root first; a page without a parent gives an
			// empty string.
			var seen = new HashSet<int> { ID };
			for (var parent = ParentPage; parent != null && seen.Add(parent.ID); parent = parent.ParentPage)
			{
				ids.Insert(0, parent.ID);
			}

			_parentHierarchyIDs = string.Join(@",", ids);
		}

		void IHierarchy.SetAndStoreNewParent(IHierarchy parent)
		{
			ParentPage = parent == null ? null : PageManager.GetPageByID(parent.HierarchyItemID);
			// The page is stored first, and then the cached chain is rebuilt from the new
			// ParentPage.
			Store();
			((IHierarchy) this).RecalculateParentHierarchyIDs();
		}
	}
}
