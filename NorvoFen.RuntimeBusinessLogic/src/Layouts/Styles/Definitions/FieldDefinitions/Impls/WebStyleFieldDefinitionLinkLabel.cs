/*
 * Declares the link placed between the inputs. Both constructors fix FieldType to
 * StyleFieldType.LinkLabel, and Title and Url carry the link's text and target.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A link shown between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionLinkLabel : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionLinkLabel()
		{
			FieldType = StyleFieldType.LinkLabel;
		}

		/// <summary>
		/// Hands the style to the base and then sets the same type as the parameterless
		/// constructor.
		/// </summary>
		public WebStyleFieldDefinitionLinkLabel(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.LinkLabel;
		}

		public string Title { get; set; }

		/// <summary>
		/// Stored as the style gives it; nothing here checks that it is a well-formed address.
		/// </summary>
		public string Url { get; set; }
	}
}
