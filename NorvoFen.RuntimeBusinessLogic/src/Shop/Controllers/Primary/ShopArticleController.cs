/*
 * Reads, stores and deletes shop articles in the ShopArticles table, and keeps their places in
 * categories in the ShopArticlesCategories link table. Options, variants, pictures and attribute
 * values come back with the article from one read. After that read, linkParts rebuilds the
 * references between them and to the attribute sets. Before a second write, assignPartIds gives
 * new parts their ids. Every database use runs in its own using block. Category positions are
 * multiples of a shared step, so SetArticlesForCategory can rewrite a category's order in full.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System;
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
			ShopArticleModel article;
			using (var db = ShopDatabase.Open(_context))
			{
				article = db.Get<ShopArticleModel>(Table, id);
			}
			// Attribute sets are read on a separate connection after the article's one is closed,
			// and parts are linked only for an article that was found.
			if (article != null) linkParts(article, new ShopArticleAttributeSetController(_context).GetAll());
			return article;
		}

		public List<ShopArticleModel> GetAll()
		{
			List<ShopArticleModel> articles;
			using (var db = ShopDatabase.Open(_context))
			{
				articles = db.GetAll<ShopArticleModel>(Table);
			}
			var sets = new ShopArticleAttributeSetController(_context).GetAll();
			// Every article is linked against the same array of sets, read once.
			articles.ForEach(a => linkParts(a, sets));
			return articles;
		}

		/// <summary>Stores the article with its options, variants, pictures and attribute values; parts without id get one.</summary>
		public void Store(ShopArticleModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// The first write gives a new article its id, which assignPartIds needs as the
				// ArticleId of each part. The second write runs only when a part got an id or a
				// new ArticleId. Example: a new article stored as 7 has one option without an id.
				// The option takes the next child id and ArticleId 7, so the record is written
				// again.
				db.Store(Table, model, model.Id, id => model.Id = id);
				if (assignPartIds(model, db))
				{
					db.Store(Table, model, model.Id, id => model.Id = id);
				}
			}
			// Categories stashed by SetCategoriesForArticle while the article had no id are linked
			// now that model.Id is set. Clearing the field afterwards keeps a later Store from
			// applying them again.
			if (model.CategoriesToStore != null) SetCategoriesForArticle(model, model.CategoriesToStore);
			model.CategoriesToStore = null;
		}

		public void Delete(ShopArticleModel model)
		{
			DeleteArticleById(model.Id.GetValueOrDefault());
		}

		/// <summary>Deletes the article and takes it out of all categories.</summary>
		public void DeleteArticleById(int id)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Delete(Table, id);
				// The link rows go by ArticleId, so the article leaves every category it stood in.
				db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0", id);
			}
		}

		public void ToggleActive(int id)
		{
			// The whole article is read and stored again through Store, so parts and categories
			// take the same path as an edit; an unknown id does nothing.
			var model = GetArticleById(id);
			if (model == null) return;
			model.IsActive = !model.IsActive;
			Store(model);
		}

		/// <summary>Puts the articles of the category in order by name, number or price (in the default legal entity's language).</summary>
		public void SortArticlesForCategory(ShopCategoryModel category, SortArticleType type, bool ascending)
		{
			// May be null when no legal entity exists. An article without a language entry for
			// this code sorts by an empty name or by a price of 0.
			var languageCode = new ShopLegalEntityController(_context).GetDefaultEntity()?.LanguageCode;
			var articles = new List<ShopArticleModel>();
			using (var db = ShopDatabase.Open(_context))
			{
				// The current positions give the starting order, and OrderBy and OrderByDescending
				// are stable, so articles with equal keys keep that order.
				foreach (var row in db.Query(@"SELECT [ArticleId] FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0 ORDER BY [OrderPosition]", category.Id.GetValueOrDefault()))
				{
					// The query returns the id boxed as a long, so it is unboxed as long before
					// narrowing to int.
					var article = db.Get<ShopArticleModel>(Table, (int)(long)row[0]);
					// An id whose article cannot be read is left out here, and so drops out of the
					// category when the positions are rewritten below.
					if (article != null) articles.Add(article);
				}
			}

			IEnumerable<ShopArticleModel> sorted;
			switch (type)
			{
				case SortArticleType.Name:
					sorted = order(articles, a => languageOf(a, languageCode)?.Name ?? string.Empty, StringComparer.CurrentCultureIgnoreCase, ascending);
					break;
				case SortArticleType.No:
					sorted = order(articles, a => a.Number ?? string.Empty, StringComparer.CurrentCultureIgnoreCase, ascending);
					break;
				case SortArticleType.Price:
					sorted = order(articles, a => languageOf(a, languageCode)?.Price ?? 0m, Comparer<decimal>.Default, ascending);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(type), type, null);
			}

			// The sorted ids are written back as new positions: three articles get 100000, 200000
			// and 300000.
			SetArticlesForCategory(category, sorted.Select(a => a.Id.GetValueOrDefault()).ToArray());
		}

		private static IEnumerable<ShopArticleModel> order<TKey>(IEnumerable<ShopArticleModel> articles, Func<ShopArticleModel, TKey> key, IComparer<TKey> comparer, bool ascending)
		{
			return ascending ? articles.OrderBy(key, comparer) : articles.OrderByDescending(key, comparer);
		}

		private static ShopArticleLanguageModel languageOf(ShopArticleModel article, string languageCode)
		{
			// Codes match ordinally, ignoring case, and the first matching entry wins.
			return article.Languages.FirstOrDefault(l => string.Equals(l.LanguageCode, languageCode, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Links the parts read with the article to it (and to its attribute set).</summary>
		internal static void linkParts(ShopArticleModel article, IEnumerable<ShopArticleAttributeSetModel> attributeSets)
		{
			// Missing part lists become empty ones, so the part controllers can FindIndex, Add and
			// RemoveAll on them without null checks.
			article.Options = article.Options ?? new List<ShopArticleOptionModel>();
			article.Variants = article.Variants ?? new List<ShopArticleVariantModel>();
			article.Images = article.Images ?? new List<ShopArticleImageModel>();
			article.Attributes = article.Attributes ?? new List<ShopArticleAttributeValueModel>();

			foreach (var option in article.Options)
			{
				foreach (var value in option.Values ?? new List<ShopArticleOptionValueModel>()) value.ArticleOption = option;
			}
			// All option values of the article, used to match the variants' values by id.
			var values = article.Options.SelectMany(o => o.Values ?? new List<ShopArticleOptionValueModel>()).ToList();
			foreach (var variant in article.Variants)
			{
				variant.Article = article;
				// A variant refers to the option values of its article: the same objects, so that edits show in both.
				variant.OptionValues = (variant.OptionValues ?? new List<ShopArticleOptionValueModel>())
					.Select(v => values.FirstOrDefault(o => o.Id == v.Id) ?? v)
					.ToList();
			}

			// With no matching set, for instance after the set was deleted, AttributeSet stays
			// null.
			article.AttributeSet = attributeSets.FirstOrDefault(s => s.Id == article.AttributeSetId);
			// Attributes are looked up across all sets, not only the article's own set.
			var attributes = attributeSets.SelectMany(s => s.ArticleAttributes).ToList();
			foreach (var value in article.Attributes)
			{
				value.Article = article;
				// A value whose attribute id matches nothing keeps a null ArticleAttribute.
				value.ArticleAttribute = attributes.FirstOrDefault(a => a.Id == value.ArticleAttributeId);
			}
		}

		/// <summary>Gives the parts without id one; true if any got one.</summary>
		private static bool assignPartIds(ShopArticleModel article, ShopDatabase db)
		{
			// The flag lets Store skip its second write when nothing changed.
			var changed = false;
			var articleId = article.Id.GetValueOrDefault();
			foreach (var option in article.Options ?? new List<ShopArticleOptionModel>())
			{
				// Child ids come from db.NextChildId, the same source ShopArticlePartIds uses for
				// parts stored on their own.
				if (option.Id == null) { option.Id = db.NextChildId(); changed = true; }
				if (option.ArticleId != articleId) { option.ArticleId = articleId; changed = true; }
				foreach (var value in option.Values ?? new List<ShopArticleOptionValueModel>())
				{
					if (value.Id == null) { value.Id = db.NextChildId(); changed = true; }
					// The option's id was filled in just above when it was missing, so Value has a
					// value here.
					if (value.ArticleOptionId != option.Id.Value) { value.ArticleOptionId = option.Id.Value; changed = true; }
				}
			}
			foreach (var variant in article.Variants ?? new List<ShopArticleVariantModel>())
			{
				if (variant.Id == null) { variant.Id = db.NextChildId(); changed = true; }
				if (variant.ArticleId != articleId) { variant.ArticleId = articleId; changed = true; }
			}
			foreach (var image in article.Images ?? new List<ShopArticleImageModel>())
			{
				if (image.Id == null) { image.Id = db.NextChildId(); changed = true; }
				if (image.ArticleId != articleId) { image.ArticleId = articleId; changed = true; }
			}
			foreach (var value in article.Attributes ?? new List<ShopArticleAttributeValueModel>())
			{
				// Attribute values get no id of their own here; only their ArticleId is kept in
				// step.
				if (value.ArticleId != articleId) { value.ArticleId = articleId; changed = true; }
			}
			return changed;
		}

		/// <summary>Reads the stored article of a part, lets the change be made on it and stores it; false if the article is not stored (yet).</summary>
		internal bool ChangeStoredArticle(int articleId, Action<ShopArticleModel> change)
		{
			// A part of an unstored article carries ArticleId 0 and stops here without a read.
			if (articleId <= 0) return false;
			var article = GetArticleById(articleId);
			if (article == null) return false;
			// The caller's change runs on the article as read by id, and Store then gives any part
			// it adds its ids.
			change(article);
			Store(article);
			return true;
		}

		public ShopCategoryModel[] GetCategoriesForArticle(int articleId)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// Links whose category no longer exists are dropped by the null filter.
				return db.Query(@"SELECT [CategoryId] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 ORDER BY [CategoryId]", articleId)
					.Select(r => db.Get<ShopCategoryModel>(ShopCategoryController.Table, (int)(long)r[0]))
					.Where(c => c != null)
					.ToArray();
			}
		}

		/// <summary>
		/// The article then stands in exactly these categories; positions it has in categories it keeps stay.
		/// An article not stored yet (a new one) keeps them until it is stored, so that its links name its id.
		/// </summary>
		public void SetCategoriesForArticle(ShopArticleModel article, ShopCategoryModel[] categories)
		{
			// An unstored article would give id 0, so the categories wait on the model until Store
			// applies them.
			if (article.Id == null) { article.CategoriesToStore = categories; return; }
			var articleId = article.Id.GetValueOrDefault();
			var categoryIds = categories.Select(c => c.Id.GetValueOrDefault()).ToArray();
			using (var db = ShopDatabase.Open(_context))
			{
				// Links to categories outside the new list are removed one by one.
				foreach (var row in db.Query(@"SELECT [CategoryId] FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0", articleId))
				{
					if (!categoryIds.Contains((int)(long)row[0]))
					{
						db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [ArticleId]=@p0 AND [CategoryId]=@p1", articleId, row[0]);
					}
				}
				foreach (var categoryId in categoryIds)
				{
					// OR IGNORE keeps an existing link's row, and so its position, when the insert
					// conflicts with it. A new link goes one step after the category's highest
					// position: 300000 gives 400000, and an empty category gives 100000.
					db.Execute(@"INSERT OR IGNORE INTO [ShopArticlesCategories] ([ArticleId], [CategoryId], [OrderPosition])
						SELECT @p0, @p1, IFNULL(MAX([OrderPosition]), 0) + @p2 FROM [ShopArticlesCategories] WHERE [CategoryId]=@p1", articleId, categoryId, ShopArticlesCategoriesController.OrderPositionStep);
				}
				db.SetDirty(@"ShopArticlesCategories");
			}
		}

		/// <summary>The category then holds exactly these articles, in the given order.</summary>
		public void SetArticlesForCategory(ShopCategoryModel category, int[] articleIds)
		{
			var categoryId = category.Id.GetValueOrDefault();
			using (var db = ShopDatabase.Open(_context))
			{
				// All links of the category go first, so articles missing from articleIds leave it
				// and positions start fresh.
				db.Execute(@"DELETE FROM [ShopArticlesCategories] WHERE [CategoryId]=@p0", categoryId);
				for (var i = 0; i < articleIds.Length; i++)
				{
					// Index 0 gets 100000, index 1 gets 200000, and so on.
					db.Execute(@"INSERT INTO [ShopArticlesCategories] ([ArticleId], [CategoryId], [OrderPosition]) VALUES (@p0, @p1, @p2)", articleIds[i], categoryId, (i + 1) * ShopArticlesCategoriesController.OrderPositionStep);
				}
				db.SetDirty(@"ShopArticlesCategories");
			}
		}
	}
}
