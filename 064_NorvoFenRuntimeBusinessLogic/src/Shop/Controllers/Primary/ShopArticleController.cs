namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopArticleController
	{
		internal const string Table = @"ShopArticles";

		private readonly ShopContext _context;

		public ShopArticleController(ShopContext context)
		{
			_context = context;
		}

		public ShopArticleModel GetArticleById(int id)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Get<ShopArticleModel>(Table, id);
			}
		}

		public List<ShopArticleModel> GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.GetAll<ShopArticleModel>(Table);
			}
		}

		public void Store(ShopArticleModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public ShopCategoryModel[] GetCategoriesForArticle(int articleId)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Query(@"SELECT [CategoryId] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 ORDER BY [CategoryId]", articleId)
					.Select(r => db.Get<ShopCategoryModel>(ShopCategoryController.Table, (int)(long)r[0]))
					.Where(c => c != null)
					.ToArray();
			}
		}

		/// <summary>The article then stands in exactly these categories; positions it has in categories it keeps stay.</summary>
		public void SetCategoriesForArticle(ShopArticleModel article, ShopCategoryModel[] categories)
		{
			var articleId = article.Id.GetValueOrDefault();
			var categoryIds = categories.Select(c => c.Id.GetValueOrDefault()).ToArray();
			using (var db = ShopDatabase.Open(_context))
			{
				foreach (var row in db.Query(@"SELECT [CategoryId] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0", articleId))
				{
					if (!categoryIds.Contains((int)(long)row[0]))
					{
						db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 AND [CategoryId]=@p1", articleId, row[0]);
					}
				}
				foreach (var categoryId in categoryIds)
				{
					db.Execute(@"INSERT OR IGNORE INTO [ShopArticlesCategories] ([ArticleId], [CategoryId], [OrderPosition])
						SELECT @p0, @p1, IFNULL(MAX([OrderPosition]), 0) + 1 FROM [ShopArticlesCategories] WHERE [CategoryId]=@p1", articleId, categoryId);
				}
			}
		}

		/// <summary>The category then holds exactly these articles, in the given order.</summary>
		public void SetArticlesForCategory(ShopCategoryModel category, int[] articleIds)
		{
			var categoryId = category.Id.GetValueOrDefault();
			using (var db = ShopDatabase.Open(_context))
			{
				db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0", categoryId);
				for (var i = 0; i < articleIds.Length; i++)
				{
					db.Execute(@"INSERT INTO [ShopArticlesCategories] ([ArticleId], [CategoryId], [OrderPosition]) VALUES (@p0, @p1, @p2)", articleIds[i], categoryId, i + 1);
				}
			}
		}
	}
}
