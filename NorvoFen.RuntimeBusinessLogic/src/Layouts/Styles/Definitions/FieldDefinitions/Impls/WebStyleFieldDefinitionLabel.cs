namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A text shown between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionLabel : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionLabel()
		{
			FieldType = StyleFieldType.Label;
		}

		public WebStyleFieldDefinitionLabel(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.Label;
		}

		public string Title { get; set; }

		public bool Bold { get; set; }

		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public LabelSize Size { get; set; }

		/// <summary>Whether the text is shown gray (a hint rather than a heading).</summary>
		public bool IsGrayed { get; set; }

		/// <summary>The text sizes of a label.</summary>
		public enum LabelSize
		{
			Standard,
			Small,
			Large
		}
	}
}
