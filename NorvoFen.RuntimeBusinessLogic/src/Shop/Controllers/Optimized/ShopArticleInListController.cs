/*
 * Builds list rows for shop articles placed in categories. Each public method selects rows of the
 * article-category link table with its own SQL. The private query then loads each row's article,
 * picks the language of the default legal entity, and flattens link, article and language data
 * into ShopArticleInListModel. Links whose article cannot be loaded are skipped, and the result
 * keeps the SQL's ORDER BY order.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopArticleInListController
	{
		private readonly ShopContext _context;

		public ShopArticleInListController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>Each article once for every category it stands in (names and prices in the default legal entity's language).</summary>
		public List<ShopArticleInListModel> GetArticlesInAllCategories()
		{
			return query(@"SELECT [Id], [ArticleId], [CategoryId], [OrderPosition] FROM [ShopArticlesCategories] ORDER BY [CategoryId], [OrderPosition]");
		}

		/// <summary>The articles of one category, by their position there.</summary>
		public List<ShopArticleInListModel> GetArticlesInCategory(int categoryId)
		{
			return query(@"SELECT [Id], [ArticleId], [CategoryId], [OrderPosition] FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0 ORDER BY [OrderPosition]", categoryId);
		}

		public ShopArticleInListModel GetArticleInCategory(int articleId, int categoryId)
		{
			// Returns null when the article is not in that category. If there are several links,
			// the first is taken.
			return query(@"SELECT [Id], [ArticleId], [CategoryId], [OrderPosition] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 AND [CategoryId]=@p1", articleId, categoryId)
				.FirstOrDefault();
		}

		private List<ShopArticleInListModel> query(string sql, params object[] values)
		{
			// The default entity is read once per query and sets the language and currency of
			// every row.
			var defaultEntity = new ShopLegalEntityController(_context).GetDefaultEntity();
			using (var db = ShopDatabase.Open(_context))
			{
				var result = new List<ShopArticleInListModel>();
				foreach (var row in db.Query(sql, values))
				{
					// The columns arrive boxed as long and are unboxed before they are narrowed to
					// int. Index 0 is Id, 1 ArticleId, 2 CategoryId and 3 OrderPosition, as in the
					// SELECT. Each row costs one article lookup.
					var article = db.Get<ShopArticleModel>(ShopArticleController.Table, (int)(long)row[1]);
					if (article == null) continue;
					// When no language has the entity's code, Name and Description are null and
					// Price is 0.
					var language = article.Languages.FirstOrDefault(l => l.LanguageCode == defaultEntity?.LanguageCode);
					result.Add(new ShopArticleInListModel
					{
						Id = article.Id.GetValueOrDefault(),
						ArticlesCategoriesId = (int)(long)row[0],
						CategoryId = (int)(long)row[2],
						OrderPosition = (int)(long)row[3],
						IsActive = article.IsActive,
						Number = article.Number,
						Name = language?.Name,
						Description = language?.Description,
						Price = language?.Price ?? 0m,
						CurrencyCode = defaultEntity?.CurrencyCode,
						ImageOid = article.Images?.OrderBy(i => i.OrderPosition).FirstOrDefault()?.ImageOid,
						VariantImageOid = article.Variants?.FirstOrDefault(v => !string.IsNullOrEmpty(v.ImageOid))?.ImageOid
					});
				}
				// An empty selection, or one whose articles are all missing, gives an empty list,
				// not null.
				return result;
			}
		}
	}
}
