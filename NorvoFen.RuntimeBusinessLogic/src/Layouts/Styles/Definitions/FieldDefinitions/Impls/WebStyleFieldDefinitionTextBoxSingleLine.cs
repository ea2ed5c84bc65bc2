namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A line of text.</summary>
	public class WebStyleFieldDefinitionTextBoxSingleLine : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionTextBoxSingleLine()
		{
			FieldType = StyleFieldType.SingleLineString;
		}

		public WebStyleFieldDefinitionTextBoxSingleLine(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.SingleLineString;
		}

		/// <summary>The most characters allowed; 0 for any number.</summary>
		public int MaxCharacters { get; set; }

		public bool IsPassword { get; set; }

		/// <summary>The gray hint shown in the empty input.</summary>
		public string PlaceholderText { get; set; }
	}
}
