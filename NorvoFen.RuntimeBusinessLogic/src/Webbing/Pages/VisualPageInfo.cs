/*
 * Builds a light page-tree node from one query row, which includes a ChildCount column so the node
 * knows whether it can open. The plain values come straight from the row. Hierarchy questions and
 * moves, except ID and parent ID, go to the full page, which the page manager loads by ID on each
 * access. Storing a position first copies this node's OrderPosition onto that page.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Data;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Hierarchy;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaAsync;

	/// <summary>
	/// What the page tree shows of a page or project folder, read in one go with whether it has
	/// child pages (so the tree loads children only when a node opens). Moving and ordering it in
	/// the tree hands on to the stored page.
	/// </summary>
	public class VisualPageInfo : IWebPage, IHierarchy, IOrderPosition
	{
		internal VisualPageInfo(WebProject webProject, DataRow row)
		{
			WebProject = webProject;
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			Type = (PageType) DBHelper.ReadFieldInteger(row[@"Type"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			ParentID = DBHelper.ReadFieldInteger(row[@"ParentID"]);
			ProjectFolderID = DBHelper.ReadFieldInteger(row[@"ProjectFolderID"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
			IsVisible = DBHelper.ReadFieldBoolean(row[@"Visible"]);
			// A page counts as having an address of its own when its TargetUrl is not empty.
			HasUrl = DBHelper.ReadFieldString(row[@"TargetUrl"]).Length > 0;
			// ChildCount must come with the query; any count above 0 marks the node as able to
			// open.
			HasChildPages = DBHelper.ReadFieldInteger(row[@"ChildCount"]) > 0;
		}

		public WebProject WebProject { get; }

		public int ID { get; }

		public PageType Type { get; }

		public string Name { get; }

		public int OrderPosition { get; set; }

		public int ParentID { get; }

		public int ProjectFolderID { get; }

		public bool IsActive { get; }

		public bool IsVisible { get; }

		public bool HasUrl { get; }

		public bool HasChildPages { get; }

		public bool IsEmpty => ID <= 0;

		/// <summary>
		/// Fetched anew on every use; this node keeps no reference to the page.
		/// </summary>
		private IHierarchy Page => WebProject.PageManager.GetPageByID(ID);

		int IHierarchy.HierarchyItemID => ID;

		string IHierarchy.HierarchyItemTypeName => Page.HierarchyItemTypeName;

		IHierarchy IHierarchy.ParentHierarchyItem => Page.ParentHierarchyItem;

		IHierarchy[] IHierarchy.ChildHierarchyItems => Page.ChildHierarchyItems;

		string IHierarchy.ParentHierarchyIDs => Page.ParentHierarchyIDs;

		int IHierarchy.ParentHierarchyItemID => ParentID;

		void IHierarchy.RecalculateParentHierarchyIDs() => Page.RecalculateParentHierarchyIDs();

		void IHierarchy.SetAndStoreNewParent(IHierarchy parent) => Page.SetAndStoreNewParent(parent);

		void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
		{
			// The tree changes OrderPosition on this node, so the loaded page takes that value
			// here before it writes it.
			var page = WebProject.PageManager.GetPageByID(ID);
			page.OrderPosition = OrderPosition;
			page.StoreOrderPosition(information);
		}
	}
}
