/*
 * A category's row in the category tree, with parent, position and active flag, plus the name and
 * description taken over from the full category model.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A category as shown in the category tree.</summary>
	public class ShopCategoryInListModel
	{
		public int Id { get; set; }
		public int ParentId { get; set; }
		public int OrderPosition { get; set; }
		public bool IsActive { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Copies only Name and Description; Id, ParentId, OrderPosition and IsActive keep their
		/// values.
		/// </summary>
		public void CopyNameFrom(ShopCategoryModel model, ShopContext context)
		{
			Name = model.Name;
			Description = model.Description;
		}
	}
}
