namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>A category of the shop; categories form a tree (parent id 0 for a root).</summary>
	public class ShopCategoryModel
	{
		public int? Id { get; set; }
		public int ParentId { get; set; }
		public int OrderPosition { get; set; }
		public bool IsActive { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		/// <summary>A new, active category below the given parent.</summary>
		public ShopCategoryModel Initialize(ShopContext context, int parentId)
		{
			ParentId = parentId;
			IsActive = true;
			return this;
		}
	}
}
