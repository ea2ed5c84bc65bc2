namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>A text of the online shop (e.g. the basket's title) in one language; null: the default text.</summary>
	public class ShopTextLanguageModel : ShopLanguageModel
	{
		public string Value { get; set; }

		/// <summary>Drops a value equal to the default text (or empty), so the language follows the default again.</summary>
		public void CheckResetIfDefault(ShopTextModel text, ShopContext context, bool force)
		{
			if (string.IsNullOrWhiteSpace(Value) || (force && Value == text.Info?.DefaultValue))
			{
				Value = null;
			}
		}
	}

	/// <summary>What the shop knows of a text: its key, name, default (German) text and whether it holds HTML.</summary>
	public class ShopTextInfo
	{
		public string Key { get; set; }
		public string Name { get; set; }
		public string DefaultValue { get; set; }
		public bool IsHtml { get; set; }
	}

	/// <summary>A text of the online shop in each language of the shop's legal entities.</summary>
	public class ShopTextModel : ShopMultiLanguageModel<ShopTextLanguageModel>
	{
		private static readonly ShopTextInfo[] _infos =
		{
			new ShopTextInfo { Key = @"basket-title", Name = @"Überschrift des Warenkorbs", DefaultValue = @"Warenkorb" },
			new ShopTextInfo { Key = @"basket-empty", Name = @"Hinweis bei leerem Warenkorb", DefaultValue = @"Ihr Warenkorb ist leer." },
			new ShopTextInfo { Key = @"checkout-title", Name = @"Überschrift der Kasse", DefaultValue = @"Kasse" },
			new ShopTextInfo { Key = @"order-button", Name = @"Beschriftung der Bestellschaltfläche", DefaultValue = @"Zahlungspflichtig bestellen" },
			new ShopTextInfo { Key = @"order-thanks-html", Name = @"Dank nach der Bestellung (HTML)", DefaultValue = @"<p>Vielen Dank für Ihre Bestellung.</p>", IsHtml = true },
			new ShopTextInfo { Key = @"vat-hint", Name = @"Hinweis zur Mehrwertsteuer", DefaultValue = @"inkl. MwSt., zzgl. Versandkosten" }
		};

		public static ShopTextInfo[] GetAllInfos()
		{
			return _infos.ToArray();
		}

		public string Key { get; set; }

		public ShopTextInfo Info => _infos.FirstOrDefault(i => string.Equals(i.Key, Key, StringComparison.OrdinalIgnoreCase));

		/// <summary>Gives each language of the shop's legal entities its entry; one without stored text starts with the default text.</summary>
		public ShopTextModel Initialize(ShopContext context)
		{
			foreach (var entity in new Controllers.Primary.ShopLegalEntityController(context).GetAll())
			{
				var language = GetLanguage(entity.LanguageCode, context);
				if (string.IsNullOrEmpty(language.Value)) language.Value = Info?.DefaultValue;
			}
			return this;
		}

		/// <summary>The text in force in the language: the stored one, else the default text.</summary>
		public string GetValueIntelli(string languageCode, ShopContext context)
		{
			var value = Languages.FirstOrDefault(l => string.Equals(l.LanguageCode, languageCode, StringComparison.OrdinalIgnoreCase))?.Value;
			return string.IsNullOrEmpty(value) ? Info?.DefaultValue : value;
		}
	}
}
