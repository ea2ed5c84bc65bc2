namespace NorvoFen.RuntimeBusinessLogic.Hierarchy
{
	/// <summary>An item of a tree that is stored (a page below its parent page or project folder).</summary>
	public interface IHierarchy
	{
		int HierarchyItemID { get; }

		string HierarchyItemTypeName { get; }

		/// <summary>Null for an item at the root.</summary>
		IHierarchy ParentHierarchyItem { get; }

		IHierarchy[] ChildHierarchyItems { get; }

		/// <summary>The IDs from the root down to the parent, comma separated ("3,7,12").</summary>
		string ParentHierarchyIDs { get; }

		/// <summary>0 for an item at the root.</summary>
		int ParentHierarchyItemID { get; }

		void RecalculateParentHierarchyIDs();

		/// <summary>Moves the item below another one (null: to the root) and stores it.</summary>
		void SetAndStoreNewParent(IHierarchy parent);
	}
}
