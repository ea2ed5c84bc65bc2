namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Impls
{
	using System.ComponentModel;
	using System.Linq;
	using EltaTor.Common.Collections;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Base;

	/// <summary>The settings of a list field: besides those of every field, the entries it offers.</summary>
	public class StyleFieldDefinitionPropertyGridProviderList : StyleFieldDefinitionPropertyGridProviderBase
	{
		public StyleFieldDefinitionPropertyGridProviderList(WebStyleFieldDefinitionList fieldDefinition)
			: base(fieldDefinition)
		{
		}

		/// <summary>The entries, separated by ";"; an entry "Text=Wert" shows the text and stands for the value, else for itself.</summary>
		[Category(@"Allgemein"), DisplayName(@"Einträge"), Description(@"Die Einträge der Liste, getrennt durch „;“; „Text=Wert“ zeigt den Text und steht für den Wert.")]
		public string Entries
		{
			get => string.Join(@";", list.Values.Select(v => v.Item1 == v.Item2 ? v.Item1 : v.Item1 + @"=" + v.Item2));
			set => list.Values = (value ?? string.Empty).Split(';').Select(e => e.Trim()).Where(e => e.Length > 0)
				.Select(e => e.Split(new[] { '=' }, 2)).Select(p => new MyTuple<string, string>(p[0].Trim(), p[p.Length - 1].Trim())).ToList();
		}

		private WebStyleFieldDefinitionList list => (WebStyleFieldDefinitionList) FieldDefinition;
	}
}
