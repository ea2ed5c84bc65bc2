namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>An image of the project, sized after items of the layout.</summary>
	public class WebStyleFieldDefinitionImageSelectExtended : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionImageSelectExtended()
		{
			FieldType = StyleFieldType.ImageSelectExtended;
		}

		public WebStyleFieldDefinitionImageSelectExtended(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ImageSelectExtended;
		}

		/// <summary>The layout item whose value gives the image's width.</summary>
		public string WidthLookupUniqueID { get; set; }

		public string HeightLookupUniqueID { get; set; }
	}
}
