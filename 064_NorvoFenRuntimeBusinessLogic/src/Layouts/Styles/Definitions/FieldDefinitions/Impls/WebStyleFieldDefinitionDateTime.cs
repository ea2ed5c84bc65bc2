namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A date, with its time when asked.</summary>
	public class WebStyleFieldDefinitionDateTime : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionDateTime()
		{
			FieldType = StyleFieldType.DateTime;
		}

		public WebStyleFieldDefinitionDateTime(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.DateTime;
		}

		public bool AlsoShowTime { get; set; }
	}
}
