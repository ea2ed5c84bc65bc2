namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopArticlesCategoriesController
	{
		/// <summary>The step between stored positions: a category's articles grid reads 250000 as 2.5 and stores a drop between two neighbours halfway.</summary>
		public const int OrderPositionStep = 100000;

		private readonly ShopContext _context;

		public ShopArticlesCategoriesController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>The highest position of an article in the category; 0 for an empty one.</summary>
		public int GetHighestArticleOrderPositionInCategory(ShopCategoryModel category)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return (int)(long)db.Query(@"SELECT IFNULL(MAX([OrderPosition]), 0) FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0",
					category.Id.GetValueOrDefault())[0][0];
			}
		}

		public ShopArticlesCategoriesModel GetFor(ShopArticleModel article, ShopCategoryModel category)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Query(@"SELECT [Id], [ArticleId], [CategoryId], [OrderPosition] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 AND [CategoryId]=@p1",
						article.Id.GetValueOrDefault(), category.Id.GetValueOrDefault())
					.Select(toModel)
					.FirstOrDefault();
			}
		}

		/// <summary>All places of articles in categories, by category and position.</summary>
		public ShopArticlesCategoriesModel[] GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Query(@"SELECT [Id], [ArticleId], [CategoryId], [OrderPosition] FROM [ShopArticlesCategories] ORDER BY [CategoryId], [OrderPosition]")
					.Select(toModel)
					.ToArray();
			}
		}

		private static ShopArticlesCategoriesModel toModel(object[] r)
		{
			return new ShopArticlesCategoriesModel
			{
				Id = (int)(long)r[0],
				ArticleId = (int)(long)r[1],
				CategoryId = (int)(long)r[2],
				OrderPosition = (int)(long)r[3]
			};
		}

		public void Store(ShopArticlesCategoriesModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Execute(@"INSERT OR REPLACE INTO [ShopArticlesCategories] ([ArticleId], [CategoryId], [OrderPosition]) VALUES (@p0, @p1, @p2)",
					model.ArticleId, model.CategoryId, model.OrderPosition);
				model.Id = (int)(long)db.Query(@"SELECT [Id] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 AND [CategoryId]=@p1",
					model.ArticleId, model.CategoryId)[0][0];
				db.SetDirty(@"ShopArticlesCategories");
			}
		}

		/// <summary>Stores the position of an article in a category (the assignment with the given id).</summary>
		public void Store(int articlesCategoriesId, int articleId, int categoryId, int orderPosition)
		{
			Store(new ShopArticlesCategoriesModel { Id = articlesCategoriesId, ArticleId = articleId, CategoryId = categoryId, OrderPosition = orderPosition });
		}
	}
}
