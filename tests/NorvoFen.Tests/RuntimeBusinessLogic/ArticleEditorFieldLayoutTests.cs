/*
 * Checks how a style's field definition is read from JSON into the matching field class, and how
 * the article editor resolves its layout values. Plain numbers are parsed directly, a missing
 * value gives the auto value, and other text goes to an expression evaluator that the editor
 * supplies. It also checks that a required field spanning several stored values counts as filled
 * when any one of them is.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using Newtonsoft.Json;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
	using Xunit;

	/// <summary>How the article editor places a style's fields and checks their values.</summary>
	public sealed class ArticleEditorFieldLayoutTests
	{
		/// <summary>
		/// Records the last expression it is given and answers 280 for every one, so the test can
		/// see which layout value was handed over.
		/// </summary>
		private sealed class Evaluator : IFieldLayoutSimpleExpressionEvaluator
		{
			public string Last;

			public object Evaluate(string expression)
			{
				Last = expression;
				return 280;
			}
		}

		[Fact]
		public void LayoutFieldTakesNumbersAndHandsExpressionsToTheEditor()
		{
			// FieldType picks the concrete class; LayoutX is a plain number, LayoutWidth an
			// expression, Anchor a comma-separated list of flags, and LayoutY is absent.
			var field = JsonConvert.DeserializeObject<WebStyleFieldDefinitionBase>(
				@"{ ""Name"": ""Text"", ""FieldType"": ""TextBoxMultiLine"", ""Width"": 0.5, ""LayoutMode"": ""Layout"",
				    ""LayoutX"": ""12"", ""LayoutWidth"": ""z.width() - 20"", ""Anchor"": ""Top, Left, Right"" }");
			var evaluator = new Evaluator();

			Assert.IsType<WebStyleFieldDefinitionTextBoxMultiLine>(field);
			Assert.Equal(0.5, field.Width);
			Assert.True(field.IsCapableOfBeingResizedInY);
			Assert.Equal(FieldLayoutMode.Layout, field.LayoutMode);
			Assert.Equal(12d, field.GetX(evaluator));
			// The missing LayoutY yields the auto value, not zero.
			Assert.Equal(WebStyleFieldDefinitionBase.LayoutValueAuto, field.GetY(evaluator));
			// The width text is not a number, so it is evaluated, which gives 280.
			Assert.Equal(280d, field.GetWidth(evaluator));
			Assert.Equal("z.width() - 20", evaluator.Last);
			Assert.Equal(FieldLayoutAnchorStyles.Top | FieldLayoutAnchorStyles.Left | FieldLayoutAnchorStyles.Right, field.Anchor);
		}

		[Fact]
		public void FieldOfSeveralValuesIsGivenWhenOneOfItsValuesIs()
		{
			var field = new WebStyleFieldDefinitionWebArticleOverview { Name = "News", IsRequired = true };

			// The field's own value is only a space, and 'Other' does not belong to the field, so
			// the required field counts as empty.
			Assert.False(field.CheckValidityValues(new StringObjectDictionary { { "News", " " }, { "Other", "x" } }, null));
			// The filter value belongs to the field as well, and this one filled value is enough.
			Assert.True(field.CheckValidityValues(new StringObjectDictionary { { "NewsFilter", "[Active]=1" } }, null));
			Assert.False(WebStyleFieldDefinitionBase.CheckValidity(null));
		}
	}
}
