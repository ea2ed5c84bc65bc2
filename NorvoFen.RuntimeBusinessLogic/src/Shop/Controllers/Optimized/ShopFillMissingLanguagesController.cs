namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>
	/// Gives an article the texts it lacks in the languages of the shop's legal entities: an empty
	/// text takes the one of the default legal entity's language (prices stay as they are, as they
	/// are per currency).
	/// </summary>
	public class ShopFillMissingLanguagesController
	{
		private readonly ShopContext _context;

		public ShopFillMissingLanguagesController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>True if anything was filled in.</summary>
		/// <param name="languageCodes">The languages to fill; null: those of all legal entities.</param>
		public bool Fill(ShopArticleModel article, string[] languageCodes)
		{
			var entities = new ShopLegalEntityController(_context).GetAll();
			var defaultCode = entities.FirstOrDefault()?.LanguageCode;
			if (defaultCode == null) return false;

			var source = article.Languages.FirstOrDefault(l => string.Equals(l.LanguageCode, defaultCode, StringComparison.OrdinalIgnoreCase));
			if (source == null) return false;

			var changed = false;
			foreach (var code in (languageCodes ?? entities.Select(e => e.LanguageCode).ToArray()).Where(c => !string.Equals(c, defaultCode, StringComparison.OrdinalIgnoreCase)))
			{
				var language = article.GetLanguage(code, _context);
				changed |= fill(() => language.Name, v => language.Name = v, source.Name);
				changed |= fill(() => language.ShortDescription, v => language.ShortDescription = v, source.ShortDescription);
				changed |= fill(() => language.Description, v => language.Description = v, source.Description);
				changed |= fill(() => language.SeoTitle, v => language.SeoTitle = v, source.SeoTitle);
				changed |= fill(() => language.SeoDescription, v => language.SeoDescription = v, source.SeoDescription);
			}
			return changed;
		}

		private static bool fill(Func<string> get, Action<string> set, string source)
		{
			if (!string.IsNullOrWhiteSpace(get()) || string.IsNullOrWhiteSpace(source)) return false;
			set(source);
			return true;
		}
	}
}
