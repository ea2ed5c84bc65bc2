/*
 * Declares the field whose value comes from a web service, fixing FieldType to
 * StyleFieldType.SoapCall with no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A value fetched from a web service.</summary>
	public class WebStyleFieldDefinitionSoapCall : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionSoapCall()
		{
			FieldType = StyleFieldType.SoapCall;
		}

		/// <summary>
		/// Passes the style to the base and then sets the same type.
		/// </summary>
		public WebStyleFieldDefinitionSoapCall(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.SoapCall;
		}
	}
}
