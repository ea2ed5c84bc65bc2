/*
 * Gives lists and trees of shop categories in a flatter list form. Each method builds a fresh
 * ShopCategoryController on the same context, lets it read the categories, and maps each result
 * through toInList. So ordering, filtering and reading all happen in the primary controller, and
 * this class only copies fields.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopCategoryInListController
	{
		private readonly ShopContext _context;

		public ShopCategoryInListController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>The categories at the top of the tree, by position; the tree asks each for its children.</summary>
		public List<ShopCategoryInListModel> GetRootCategories()
		{
			return new ShopCategoryController(_context).GetRootCategories().Select(toInList).ToList();
		}

		/// <summary>The categories directly below the given one, by position.</summary>
		public List<ShopCategoryInListModel> GetChildCategories(int parentId)
		{
			return new ShopCategoryController(_context).GetChildCategories(parentId).Select(toInList).ToList();
		}

		public ShopCategoryInListModel GetCategoryById(int id)
		{
			var model = new ShopCategoryController(_context).GetCategoryById(id);
			// An unknown id gives null rather than an empty list model.
			return model == null ? null : toInList(model);
		}

		private static ShopCategoryInListModel toInList(ShopCategoryModel model)
		{
			// A category without an id maps to Id 0; the other fields are copied as they are.
			return new ShopCategoryInListModel
			{
				Id = model.Id.GetValueOrDefault(),
				ParentId = model.ParentId,
				OrderPosition = model.OrderPosition,
				IsActive = model.IsActive,
				Name = model.Name,
				Description = model.Description
			};
		}
	}
}
