/*
 * Field class for the FileSelect kind, with a filter for the offered file types and a switch for
 * the none button.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A file of the project.</summary>
	public class WebStyleFieldDefinitionFileSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionFileSelect()
		{
			FieldType = StyleFieldType.FileSelect;
		}

		public WebStyleFieldDefinitionFileSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.FileSelect;
		}

		/// <summary>The file types offered ("*.pdf;*.doc"); empty for all.</summary>
		public string AllowedFileTypes { get; set; }

		/// <summary>
		/// Starts true, so a new file field has this switch on unless a style turns it off.
		/// </summary>
		public bool EnableNoneButton { get; set; } = true;
	}
}
