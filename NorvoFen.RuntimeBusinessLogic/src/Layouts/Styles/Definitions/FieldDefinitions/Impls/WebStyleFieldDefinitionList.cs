/*
 * Declares the list field whose entries are pairs of shown text and stored value. Both
 * constructors fix FieldType to StyleFieldType.List, and the property grid provider it returns
 * edits Values as one text of "Text=Wert" entries.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Collections.Generic;
	using EltaTor.Common.Collections;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitionsGridProvider.Impls;

	/// <summary>One value of a list; each entry shows its first value and stands for its second.</summary>
	public class WebStyleFieldDefinitionList : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionList()
		{
			FieldType = StyleFieldType.List;
		}

		/// <summary>
		/// Passes the style to the base, then sets the list type as the parameterless constructor
		/// does.
		/// </summary>
		public WebStyleFieldDefinitionList(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.List;
		}

		/// <summary>
		/// Starts as an empty list, so a definition made in code can take entries at once; Item1 is
		/// the shown text, Item2 the stored value, and the two are equal for an entry written
		/// without "=".
		/// </summary>
		public List<MyTuple<string, string>> Values { get; set; } = new List<MyTuple<string, string>>();

		/// <summary>Its settings with its entries.</summary>
		[Newtonsoft.Json.JsonIgnore]
		public override StyleFieldDefinitionPropertyGridProviderBase PropertyGridProvider => new StyleFieldDefinitionPropertyGridProviderList(this);
	}
}
