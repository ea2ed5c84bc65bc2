/*
 * Reads and writes the shop's categories. They form a tree through ParentId, where 0 marks the top
 * level, and OrderPosition orders siblings. Tree queries read the whole table and filter in
 * memory. The single-field edits read a category, change one value and store the whole record.
 * Deleting a category removes its subtree together with the articles linked to any category in it.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopCategoryController
	{
		internal const string Table = @"ShopCategories";

		private readonly ShopContext _context;

		public ShopCategoryController(ShopContext context)
		{
			_context = context;
		}

		public ShopCategoryModel GetCategoryById(int id)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Get<ShopCategoryModel>(Table, id);
			}
		}

		public ShopCategoryModel[] GetCategories(IEnumerable<int> ids)
		{
			// Ids that match no category are skipped, and each id is read on its own connection.
			return ids.Select(GetCategoryById).Where(c => c != null).ToArray();
		}

		public List<ShopCategoryModel> GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.GetAll<ShopCategoryModel>(Table);
			}
		}

		/// <summary>The categories at the top of the tree, by position.</summary>
		public List<ShopCategoryModel> GetRootCategories()
		{
			return GetChildCategories(0);
		}

		/// <summary>The categories directly below the given one, by position.</summary>
		public List<ShopCategoryModel> GetChildCategories(int parentId)
		{
			return GetAll().Where(c => c.ParentId == parentId).OrderBy(c => c.OrderPosition).ToList();
		}

		/// <summary>Gives a shop without categories one active category, so that articles have a place.</summary>
		public void EnsureAtLeastOneCategory()
		{
			// Any category, active or not, is enough to skip creating one.
			if (GetAll().Count > 0) return;

			var category = new ShopCategoryModel().Initialize(_context, 0);
			category.Name = DefaultCategoryName;
			var entity = new ShopLegalEntityController(_context).GetDefaultEntity();
			if (entity != null)
			{
				// The name is also set in the default legal entity's language, when such an entity
				// exists.
				category.GetLanguage(entity.LanguageCode, _context).Name = DefaultCategoryName;
			}
			Store(category);
		}

		public const string DefaultCategoryName = @"Artikel";

		public void Store(ShopCategoryModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public void ToggleActive(int id)
		{
			var model = GetCategoryById(id);
			model.IsActive = !model.IsActive;
			Store(model);
		}

		public void StoreOrderPosition(int id, int orderPosition)
		{
			var model = GetCategoryById(id);
			model.OrderPosition = orderPosition;
			Store(model);
		}

		public void SetNewParent(int id, int parentId)
		{
			var model = GetCategoryById(id);
			model.ParentId = parentId;
			Store(model);
		}

		/// <summary>Deletes the category with its subcategories and the articles they hold.</summary>
		public void DeleteCategoryById(int id)
		{
			var all = GetAll();
			var ids = new List<int> { id };
			// The ids list grows while it is walked, so each found child is visited in turn.
			// Deleting 5, with children 8 and 9, where 8 has child 12, gives 5, 8, 9, 12.
			for (var i = 0; i < ids.Count; i++)
			{
				ids.AddRange(all.Where(c => c.ParentId == ids[i]).Select(c => c.Id.GetValueOrDefault()));
			}

			using (var db = ShopDatabase.Open(_context))
			{
				foreach (var categoryId in ids)
				{
					foreach (var row in db.Query(@"SELECT [ArticleId] FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0", categoryId))
					{
						var articleId = (int)(long)row[0];
						// The article itself is deleted, not only this link, and with it go its
						// links to categories outside the subtree.
						db.Delete(ShopArticleController.Table, articleId);
						db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0", articleId);
					}
					db.Delete(Table, categoryId);
				}
			}
		}
	}
}
