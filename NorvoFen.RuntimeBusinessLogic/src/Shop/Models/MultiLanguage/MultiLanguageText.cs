namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>One value of a model (e.g. "Name") in each language of the shop's legal entities, keyed by language code.</summary>
	public class MultiLanguageText
	{
		public MultiLanguageText(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public List<MultiLanguageTextItem> Items { get; } = new List<MultiLanguageTextItem>();

		/// <summary>The value in the given language; a new empty one if there is none yet.</summary>
		public MultiLanguageTextItem this[string code]
		{
			get
			{
				var item = Items.FirstOrDefault(i => string.Equals(i.Code, code, StringComparison.OrdinalIgnoreCase));
				if (item == null)
				{
					item = new MultiLanguageTextItem(code);
					Items.Add(item);
				}
				return item;
			}
		}
	}

	public class MultiLanguageTextItem
	{
		public MultiLanguageTextItem(string code)
		{
			Code = code;
		}

		public string Code { get; }
		public string Text { get; set; }
	}
}
