/*
 * Field class for the ColorSelect kind, with two display switches for its editor.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A colour.</summary>
	public class WebStyleFieldDefinitionColorSelect : WebStyleFieldDefinitionBase
	{
		/// <summary>
		/// The parameterless form is the one the factory's Activator.CreateInstance call needs.
		/// </summary>
		public WebStyleFieldDefinitionColorSelect()
		{
			FieldType = StyleFieldType.ColorSelect;
		}

		public WebStyleFieldDefinitionColorSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ColorSelect;
		}

		/// <summary>
		/// Both this and AsPopup start false, since neither has an initializer.
		/// </summary>
		public bool ShowAutomaticButton { get; set; }

		public bool AsPopup { get; set; }
	}
}
