namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>One value of a list.</summary>
	public class WebStyleFieldDefinitionList : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionList()
		{
			FieldType = StyleFieldType.List;
		}

		public WebStyleFieldDefinitionList(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.List;
		}

		public List<string> Values { get; set; } = new List<string>();
	}
}
