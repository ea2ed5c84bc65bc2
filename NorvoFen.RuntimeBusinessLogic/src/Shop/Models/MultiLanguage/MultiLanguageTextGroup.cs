/*
 * Holds the multi-language values of one model, found by value name; a name asked for that is not
 * there yet gets a new, empty value added.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage
{
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>The multi-language values of one model, by value name.</summary>
	public class MultiLanguageTextGroup
	{
		public List<MultiLanguageText> Texts { get; } = new List<MultiLanguageText>();

		public static MultiLanguageTextGroup Create(IEnumerable<MultiLanguageText> texts)
		{
			var group = new MultiLanguageTextGroup();
			// Names are not checked for duplicates here; the indexer then returns the first value
			// with the name.
			group.Texts.AddRange(texts);
			return group;
		}

		public MultiLanguageText this[string name]
		{
			get
			{
				// Names match case-sensitively, unlike language codes, and a miss adds an entry,
				// so even reading changes Texts.
				var text = Texts.FirstOrDefault(t => t.Name == name);
				if (text == null)
				{
					text = new MultiLanguageText(name);
					Texts.Add(text);
				}
				return text;
			}
		}
	}
}
