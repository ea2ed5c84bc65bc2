/*
 * Defines the fixed table of shop options, each with key, display name, kind, category and
 * optional default and limits, and looks them up by key. The table is built once; GetAll hands out
 * a new array over the same info objects, and Get finds one entry ignoring case. The controller
 * lists stored values only for keys in this table, so a key renamed here hides the value stored
 * under the old key.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>The options of the online shop that the shop settings edit: the shop pages' look ("view") and its e-mails ("email").</summary>
	public static class ShopOptionValueCatalog
	{
		/// <summary>
		/// Each option below refers to one of these two instances through Category; the category id
		/// is also the prefix of its option keys.
		/// </summary>
		public static readonly ShopOptionValueCategory View = new ShopOptionValueCategory(@"view", @"Darstellung");
		public static readonly ShopOptionValueCategory EMail = new ShopOptionValueCategory(@"email", @"E-Mails");

		/// <summary>
		/// DefaultValue is a string for every kind, e.g. "12" for an integer or "true" for a
		/// boolean; an entry without one has null, so its value stays null until one is stored.
		/// MinIntValue and MaxIntValue bound integer options, e.g. 1 to 65535 for the SMTP port;
		/// entries not setting them keep 0 and int.MaxValue. Both required options here have a
		/// default, so CheckResetIfDefault does not refuse them when left empty.
		/// </summary>
		private static readonly ShopOptionValueInfo[] _infos =
		{
			new ShopOptionValueInfo { Key = @"view-articles-per-page", Name = @"Artikel pro Seite", Kind = ShopOptionValueKind.Integer, Category = View, DefaultValue = @"12", MinIntValue = 1, MaxIntValue = 100 },
			new ShopOptionValueInfo
			{
				Key = @"view-article-list-mode", Name = @"Darstellung der Artikelliste", Kind = ShopOptionValueKind.SelectList, Category = View, DefaultValue = @"tiles",
				DropDownValues = new List<ShopOptionValueDropDownValue>
				{
					new ShopOptionValueDropDownValue { Key = @"tiles", Value = @"Kacheln" },
					new ShopOptionValueDropDownValue { Key = @"list", Value = @"Liste" }
				}
			},
			new ShopOptionValueInfo { Key = @"view-show-article-number", Name = @"Artikelnummer anzeigen", Kind = ShopOptionValueKind.Boolean, Category = View, DefaultValue = @"true" },
			new ShopOptionValueInfo { Key = @"view-basket-button-text", Name = @"Beschriftung „In den Warenkorb“", Kind = ShopOptionValueKind.TextSingleLine, Category = View, DefaultValue = @"In den Warenkorb", IsRequired = true },
			new ShopOptionValueInfo { Key = @"view-no-image", Name = @"Bild für Artikel ohne Bild", Kind = ShopOptionValueKind.ImageAsset, Category = View },
			new ShopOptionValueInfo { Key = @"view-checkout-footer-html", Name = @"Hinweis unter der Kasse (HTML)", Kind = ShopOptionValueKind.TextMultiLineHtml, Category = View },

			new ShopOptionValueInfo { Key = @"email-sender-name", Name = @"Absendername", Kind = ShopOptionValueKind.TextSingleLine, Category = EMail, Placeholder = @"Name des Shops" },
			new ShopOptionValueInfo { Key = @"email-order-subject", Name = @"Betreff der Bestellbestätigung", Kind = ShopOptionValueKind.TextSingleLine, Category = EMail, DefaultValue = @"Ihre Bestellung", IsRequired = true },
			new ShopOptionValueInfo { Key = @"email-order-intro", Name = @"Einleitung der Bestellbestätigung", Kind = ShopOptionValueKind.TextMultiLinePlain, Category = EMail, DefaultValue = @"Vielen Dank für Ihre Bestellung." },
			new ShopOptionValueInfo { Key = @"email-signature-html", Name = @"Signatur (HTML)", Kind = ShopOptionValueKind.TextMultiLineHtml, Category = EMail },
			new ShopOptionValueInfo { Key = @"email-smtp-server", Name = @"SMTP-Server", Kind = ShopOptionValueKind.TextSingleLine, Category = EMail },
			new ShopOptionValueInfo { Key = @"email-smtp-port", Name = @"SMTP-Port", Kind = ShopOptionValueKind.Integer, Category = EMail, DefaultValue = @"587", MinIntValue = 1, MaxIntValue = 65535 },
			new ShopOptionValueInfo { Key = @"email-smtp-user", Name = @"SMTP-Benutzername", Kind = ShopOptionValueKind.TextSingleLine, Category = EMail },
			new ShopOptionValueInfo { Key = @"email-smtp-password", Name = @"SMTP-Kennwort", Kind = ShopOptionValueKind.Password, Category = EMail }
		};

		public static ShopOptionValueInfo[] GetAll()
		{
			// A new array each call, so callers can reorder or replace its entries without
			// touching the table.
			return _infos.ToArray();
		}

		public static ShopOptionValueInfo Get(string key)
		{
			// Each key in the table is distinct, so the first match is the only one; an unknown
			// key gives null.
			return _infos.FirstOrDefault(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase));
		}
	}
}
