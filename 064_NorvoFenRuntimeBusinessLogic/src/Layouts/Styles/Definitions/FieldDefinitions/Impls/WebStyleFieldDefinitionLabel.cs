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

		public int Size { get; set; }
	}
}
