namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>The values of a shop model in one language of the shop's legal entities.</summary>
	public abstract class ShopLanguageModel
	{
		public string LanguageCode { get; set; }
	}

	/// <summary>
	/// A shop model whose texts and prices are kept per language, one language model each; the editors
	/// show them as multi-language texts named after the language model's properties.
	/// </summary>
	public abstract class ShopMultiLanguageModel<TLanguage> where TLanguage : ShopLanguageModel, new()
	{
		public List<TLanguage> Languages { get; set; } = new List<TLanguage>();

		/// <summary>The values in the given language; added empty if there are none yet.</summary>
		public TLanguage GetLanguage(string languageCode, ShopContext context)
		{
			var language = Languages.FirstOrDefault(l => string.Equals(l.LanguageCode, languageCode, StringComparison.OrdinalIgnoreCase));
			if (language == null)
			{
				language = new TLanguage { LanguageCode = languageCode };
				Languages.Add(language);
			}
			return language;
		}

		/// <summary>
		/// The values in the given language; with <paramref name="fallBackToDefault"/> the values in the
		/// language of the shop's default legal entity stand in for a language that has none.
		/// </summary>
		public TLanguage GetLanguage(string languageCode, ShopContext context, bool fallBackToDefault)
		{
			if (fallBackToDefault && context != null &&
				!Languages.Any(l => string.Equals(l.LanguageCode, languageCode, StringComparison.OrdinalIgnoreCase)))
			{
				var defaultCode = defaultLanguageCode(context);
				if (Languages.Any(l => string.Equals(l.LanguageCode, defaultCode, StringComparison.OrdinalIgnoreCase)))
				{
					return GetLanguage(defaultCode, context);
				}
			}
			return GetLanguage(languageCode, context);
		}

		/// <summary>The values in the language of the shop's default legal entity.</summary>
		public TLanguage GetLanguage(ShopContext context, bool fallBackToDefault = false)
		{
			return GetLanguage(defaultLanguageCode(context), context);
		}

		private static string defaultLanguageCode(ShopContext context)
		{
			return new Controllers.Primary.ShopLegalEntityController(context).GetDefaultEntity()?.LanguageCode ?? string.Empty;
		}

		public MultiLanguageTextGroup ToMultiLanguageText(ShopContext context = null)
		{
			var group = new MultiLanguageTextGroup();
			foreach (var property in valueProperties())
			{
				var text = group[property.Name];
				foreach (var language in Languages)
				{
					text[language.LanguageCode].Text = Convert.ToString(property.GetValue(language), CultureInfo.InvariantCulture);
				}
			}
			return group;
		}

		public void FromMultiLanguageText(MultiLanguageTextGroup textGroup, ShopContext shopContext)
		{
			foreach (var text in textGroup.Texts)
			{
				var property = valueProperties().FirstOrDefault(p => p.Name == text.Name);
				if (property == null) continue;
				foreach (var item in text.Items)
				{
					var language = GetLanguage(item.Code, shopContext);
					if (property.PropertyType == typeof(string))
					{
						property.SetValue(language, item.Text);
					}
					else
					{
						property.SetValue(language, decimal.TryParse(item.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? number : (decimal?)null);
					}
				}
			}
		}

		private static IEnumerable<System.Reflection.PropertyInfo> valueProperties()
		{
			return typeof(TLanguage).GetProperties().Where(p => p.Name != nameof(ShopLanguageModel.LanguageCode) && p.CanWrite);
		}
	}
}
