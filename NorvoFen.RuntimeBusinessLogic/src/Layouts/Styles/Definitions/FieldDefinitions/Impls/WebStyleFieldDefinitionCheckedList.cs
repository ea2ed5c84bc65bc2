namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A list of values of which one or more are checked.</summary>
	public class WebStyleFieldDefinitionCheckedList : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionCheckedList()
		{
			FieldType = StyleFieldType.CheckedList;
		}

		public WebStyleFieldDefinitionCheckedList(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.CheckedList;
		}

		public List<string> Values { get; set; } = new List<string>();

		public bool MultiSelect { get; set; } = true;

		/// <summary>What the chosen values are joined with in the article's value.</summary>
		public string Separator { get; set; } = @",";
	}
}
