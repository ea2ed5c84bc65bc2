/*
 * Manages two groups of data. Variants and pictures are kept inside an article's record. Attribute
 * sets and their attributes have tables of their own. Variant and picture changes go through
 * ShopArticleController.ChangeStoredArticle: the stored article is read, the list entry with the
 * part's id is added, replaced or removed, and the whole article is stored again. A part of an
 * article that is not stored yet is therefore not written here. ShopArticlePartIds first gives a
 * part without an id one, so later stores replace it instead of adding it again.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>The variants of an article, kept with the stored article.</summary>
	public class ShopArticleVariantController
	{
		private readonly ShopContext _context;

		public ShopArticleVariantController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>Stores the variant with its article (a variant of an article not stored yet is stored with it).</summary>
		public void Store(ShopArticleVariantModel model)
		{
			// The id is taken before the lookup below, so this and later stores match the variant
			// by it.
			ShopArticlePartIds.Ensure(_context, model.Id, id => model.Id = id);
			// A linked Article's id wins over ArticleId, which is then kept in step; with neither,
			// the id is 0 and nothing is stored.
			var articleId = model.Article?.Id ?? model.ArticleId;
			model.ArticleId = articleId;
			new ShopArticleController(_context).ChangeStoredArticle(articleId, article =>
			{
				var index = article.Variants.FindIndex(v => v.Id == model.Id);
				// A new id is appended; a known one has its whole entry replaced by this model.
				if (index < 0) article.Variants.Add(model);
				else article.Variants[index] = model;
			});
		}

		public void Delete(ShopArticleVariantModel model)
		{
			// Every variant with this id is removed from the stored article; for an unstored
			// article nothing happens.
			new ShopArticleController(_context).ChangeStoredArticle(model.Article?.Id ?? model.ArticleId,
				article => article.Variants.RemoveAll(v => v.Id == model.Id));
		}
	}

	/// <summary>The pictures of an article, kept with the stored article.</summary>
	public class ShopArticleImageController
	{
		private readonly ShopContext _context;

		public ShopArticleImageController(ShopContext context)
		{
			_context = context;
		}

		public void Store(ShopArticleImageModel model)
		{
			ShopArticlePartIds.Ensure(_context, model.Id, id => model.Id = id);
			// Pictures find their article only through ArticleId, so the caller must have set it.
			new ShopArticleController(_context).ChangeStoredArticle(model.ArticleId, article =>
			{
				var index = article.Images.FindIndex(i => i.Id == model.Id);
				if (index < 0) article.Images.Add(model);
				else article.Images[index] = model;
			});
		}

		public void Delete(ShopArticleImageModel model)
		{
			new ShopArticleController(_context).ChangeStoredArticle(model.ArticleId,
				article => article.Images.RemoveAll(i => i.Id == model.Id));
		}
	}

	/// <summary>The attribute sets of the shop, each with its attributes.</summary>
	public class ShopArticleAttributeSetController
	{
		internal const string Table = @"ShopArticleAttributeSets";

		private readonly ShopContext _context;

		public ShopArticleAttributeSetController(ShopContext context)
		{
			_context = context;
		}

		public ShopArticleAttributeSetModel[] GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// Sets and all attributes are read on one connection, and each set then takes its
				// attributes sorted by OrderPosition.
				var sets = db.GetAll<ShopArticleAttributeSetModel>(Table);
				var attributes = db.GetAll<ShopArticleAttributeModel>(ShopArticleAttributeController.Table);
				foreach (var set in sets)
				{
					set.ArticleAttributes = attributes.Where(a => a.ArticleAttributeSetId == set.Id).OrderBy(a => a.OrderPosition).ToList();
				}
				return sets.ToArray();
			}
		}

		public ShopArticleAttributeSetModel GetById(int id)
		{
			return GetAll().FirstOrDefault(s => s.Id == id);
		}

		public void Store(ShopArticleAttributeSetModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// The set is stored first, so its id is known to its attributes.
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
			foreach (var attribute in model.ArticleAttributes ?? new List<ShopArticleAttributeModel>())
			{
				attribute.ArticleAttributeSetId = model.Id.GetValueOrDefault();
				// Each attribute is stored on its own connection.
				new ShopArticleAttributeController(_context).Store(attribute);
			}
		}

		/// <summary>Deletes the set with its attributes; articles of the set then have none.</summary>
		public void Delete(ShopArticleAttributeSetModel model)
		{
			var id = model.Id.GetValueOrDefault();
			using (var db = ShopDatabase.Open(_context))
			{
				// The set's attributes are deleted before the set. Article records naming the set
				// stay as they are, and linkParts then finds no set for them.
				foreach (var attribute in db.GetAll<ShopArticleAttributeModel>(ShopArticleAttributeController.Table).Where(a => a.ArticleAttributeSetId == id))
				{
					db.Delete(ShopArticleAttributeController.Table, attribute.Id.GetValueOrDefault());
				}
				db.Delete(Table, id);
			}
		}
	}

	/// <summary>The attributes of the attribute sets.</summary>
	public class ShopArticleAttributeController
	{
		internal const string Table = @"ShopArticleAttributes";

		private readonly ShopContext _context;

		public ShopArticleAttributeController(ShopContext context)
		{
			_context = context;
		}

		public void Store(ShopArticleAttributeModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public void Delete(ShopArticleAttributeModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Delete(Table, model.Id.GetValueOrDefault());
			}
		}
	}

	internal static class ShopArticlePartIds
	{
		public static void Ensure(ShopContext context, int? id, System.Action<int> setId)
		{
			// A connection is opened only when an id is missing, and a part that has an id keeps
			// it.
			if (id != null) return;
			using (var db = ShopDatabase.Open(context))
			{
				setId(db.NextChildId());
			}
		}
	}
}
