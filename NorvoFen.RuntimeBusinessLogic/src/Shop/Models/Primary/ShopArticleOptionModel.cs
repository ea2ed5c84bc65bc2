namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>An option's name in one language.</summary>
	public class ShopArticleOptionLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
	}

	/// <summary>An option value's name in one language.</summary>
	public class ShopArticleOptionValueLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
	}

	/// <summary>An option of an article (e.g. "Farbe") with the values it offers; the article's variants combine them.</summary>
	public class ShopArticleOptionModel : ShopMultiLanguageModel<ShopArticleOptionLanguageModel>
	{
		public int? Id { get; set; }
		public int ArticleId { get; set; }
		public int OrderPosition { get; set; }
		public List<ShopArticleOptionValueModel> Values { get; set; } = new List<ShopArticleOptionValueModel>();

		/// <summary>A new option of the given article, placed after its others.</summary>
		public ShopArticleOptionModel Initialize(ShopArticleModel article, ShopContext context)
		{
			ArticleId = article.Id.GetValueOrDefault();
			OrderPosition = (article.Options?.Count ?? 0) + 1;
			return this;
		}
	}

	/// <summary>A value an option offers (e.g. "rot").</summary>
	public class ShopArticleOptionValueModel : ShopMultiLanguageModel<ShopArticleOptionValueLanguageModel>
	{
		public int? Id { get; set; }
		public int ArticleOptionId { get; set; }
		public int OrderPosition { get; set; }

		/// <summary>The option the value belongs to; set when the article is read.</summary>
		[JsonIgnore]
		public ShopArticleOptionModel ArticleOption { get; set; }

		/// <summary>A new value of the given option, placed after its others.</summary>
		public ShopArticleOptionValueModel Initialize(ShopArticleOptionModel option, ShopContext context)
		{
			ArticleOption = option;
			ArticleOptionId = option.Id.GetValueOrDefault();
			OrderPosition = (option.Values?.Count ?? 0) + 1;
			return this;
		}
	}
}
