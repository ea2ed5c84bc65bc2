namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

	/// <summary>A set of attributes that articles of one kind share (e.g. "Bücher": author, pages).</summary>
	public class ShopArticleAttributeSetModel : ShopMultiLanguageModel<ShopArticleAttributeSetLanguageModel>
	{
		public int? Id { get; set; }

		/// <summary>Kept in a table of their own; filled when the set is read.</summary>
		[JsonIgnore]
		public List<ShopArticleAttributeModel> ArticleAttributes { get; set; } = new List<ShopArticleAttributeModel>();

		public ShopArticleAttributeSetModel Initialize(ShopContext context)
		{
			return this;
		}
	}

	/// <summary>A set's name in one language.</summary>
	public class ShopArticleAttributeSetLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
	}

	/// <summary>An attribute of a set: what kind of value articles give for it and how it is entered.</summary>
	public class ShopArticleAttributeModel : ShopMultiLanguageModel<ShopArticleAttributeLanguageModel>
	{
		public int? Id { get; set; }
		public int ArticleAttributeSetId { get; set; }
		public int OrderPosition { get; set; }
		public ShopArticleAttribute Type { get; set; }
		public int TextMultiLineRowCount { get; set; } = 3;
		public decimal NumericMinValue { get; set; }
		public decimal NumericMaxValue { get; set; } = 1000000m;
		public bool NumericAllowFloat { get; set; }
		public bool SelectAllowOwnValues { get; set; }
		public bool SelectShowEmpty { get; set; }

		/// <summary>A new single-line text attribute of the given set, placed after its others.</summary>
		public ShopArticleAttributeModel Initialize(ShopArticleAttributeSetModel set, ShopContext context)
		{
			ArticleAttributeSetId = set.Id.GetValueOrDefault();
			OrderPosition = (set.ArticleAttributes?.Count ?? 0) + 1;
			return this;
		}
	}

	/// <summary>An attribute's name and, for a selection, its values (one per line) in one language.</summary>
	public class ShopArticleAttributeLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
		public string SelectListValues { get; set; }
	}

	/// <summary>The value an article gives for an attribute.</summary>
	public class ShopArticleAttributeValueModel : ShopMultiLanguageModel<ShopArticleAttributeValueLanguageModel>
	{
		public int ArticleId { get; set; }
		public int ArticleAttributeId { get; set; }

		[JsonIgnore]
		public ShopArticleModel Article { get; set; }

		/// <summary>The attribute; set when the article is read.</summary>
		[JsonIgnore]
		public ShopArticleAttributeModel ArticleAttribute { get; set; }
	}

	/// <summary>An attribute value in one language.</summary>
	public class ShopArticleAttributeValueLanguageModel : ShopLanguageModel
	{
		public string Value { get; set; }
	}
}
