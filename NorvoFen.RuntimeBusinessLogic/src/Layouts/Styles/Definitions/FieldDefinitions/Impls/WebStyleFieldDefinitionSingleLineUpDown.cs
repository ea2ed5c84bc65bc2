/*
 * Declares the number field, fixing FieldType to StyleFieldType.SingleLineUpDown and holding its
 * lower and upper bounds as decimals.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A number.</summary>
	public class WebStyleFieldDefinitionSingleLineUpDown : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionSingleLineUpDown()
		{
			FieldType = StyleFieldType.SingleLineUpDown;
		}

		/// <summary>
		/// Hands the style to the base, then sets the same field type.
		/// </summary>
		public WebStyleFieldDefinitionSingleLineUpDown(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.SingleLineUpDown;
		}

		public decimal MinimumValue { get; set; }

		/// <summary>
		/// With MinimumValue left at 0, a definition that sets neither bound gets 0 to 100.
		/// </summary>
		public decimal MaximumValue { get; set; } = 100;
	}
}
