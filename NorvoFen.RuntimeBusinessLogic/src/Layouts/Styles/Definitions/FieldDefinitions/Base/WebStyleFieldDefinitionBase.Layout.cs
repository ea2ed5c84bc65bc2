namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using System;
	using System.Globalization;
	using System.Linq;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// How the article editor lays out the field's input, how its value is shown as text and how
	/// a value is checked.
	/// </summary>
	public partial class WebStyleFieldDefinitionBase
	{
		/// <summary>A layout value that keeps the input's own (automatic) position or size.</summary>
		public const double LayoutValueAuto = -4;

		[JsonConverter(typeof(StringEnumConverter))]
		public FieldLayoutMode LayoutMode { get; set; }

		/// <summary>
		/// The left edge of the input in <see cref="FieldLayoutMode.Layout"/>: a number of pixels
		/// (or one of the editor's special values, e.g. -4 for automatic) or an expression that
		/// the editor evaluates, e.g. <c>z.right('Image') + z.oneColumnDistance</c>. Empty for automatic.
		/// </summary>
		public string LayoutX { get; set; }

		/// <summary>The top edge in <see cref="FieldLayoutMode.Layout"/>; as <see cref="LayoutX"/>.</summary>
		public string LayoutY { get; set; }

		/// <summary>The width in <see cref="FieldLayoutMode.Layout"/> (-5 for the editor's full width); as <see cref="LayoutX"/>.</summary>
		public string LayoutWidth { get; set; }

		/// <summary>The height in <see cref="FieldLayoutMode.Layout"/> (-5 for the editor's full height); as <see cref="LayoutX"/>.</summary>
		public string LayoutHeight { get; set; }

		/// <summary>The edges of the editor the input keeps its distance to in <see cref="FieldLayoutMode.Layout"/>.</summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public FieldLayoutAnchorStyles Anchor { get; set; } = FieldLayoutAnchorStyles.Top | FieldLayoutAnchorStyles.Left;

		/// <summary>Whether the input starts at the left edge and takes the label's column too.</summary>
		public bool OccupyLabelSpace { get; set; }

		/// <summary>Whether an input that could grow in height keeps its own height instead of sharing the rest of the editor.</summary>
		public bool TreatAsSingleLine { get; set; }

		/// <summary>Whether <see cref="WebStyleFieldDefinitionBase.Height"/> is in pixels instead of rows.</summary>
		public bool TreatHeightAsPixel { get; set; }

		/// <summary>
		/// The options of <see cref="WebStyleFieldDefinitionBase.ValidationExpression"/> as letters
		/// (e.g. "im"); empty to match ignoring case.
		/// </summary>
		public string ValidationFlags { get; set; }

		/// <summary>Whether the input can take more height than one row (text areas, editors, tables, browsers).</summary>
		[JsonIgnore]
		public virtual bool IsCapableOfBeingResizedInY
		{
			get
			{
				switch (FieldType)
				{
					case StyleFieldType.TextBoxMultiLine:
					case StyleFieldType.MultiLine:
					case StyleFieldType.TextString:
					case StyleFieldType.HtmlWysiwygEditor:
					case StyleFieldType.HtmlWysiwygEditor2:
					case StyleFieldType.WysiwygEditorSimple:
					case StyleFieldType.HtmlEditor:
					case StyleFieldType.TextBoxHtml:
					case StyleFieldType.HtmlSourceCodeEditor:
					case StyleFieldType.HtmlSourceCode:
					case StyleFieldType.HtmlAnnotation:
					case StyleFieldType.Annotation:
					case StyleFieldType.TabularData:
					case StyleFieldType.WebBrowser:
					case StyleFieldType.CheckedList:
					case StyleFieldType.MultiChoice:
					case StyleFieldType.TokenEdit:
						return true;
					default:
						return false;
				}
			}
		}

		public double GetX(IFieldLayoutSimpleExpressionEvaluator evaluator)
		{
			return evaluateLayoutValue(LayoutX, evaluator);
		}

		public double GetY(IFieldLayoutSimpleExpressionEvaluator evaluator)
		{
			return evaluateLayoutValue(LayoutY, evaluator);
		}

		public double GetWidth(IFieldLayoutSimpleExpressionEvaluator evaluator)
		{
			return evaluateLayoutValue(LayoutWidth, evaluator);
		}

		public double GetHeight(IFieldLayoutSimpleExpressionEvaluator evaluator)
		{
			return evaluateLayoutValue(LayoutHeight, evaluator);
		}

		/// <summary>A number is taken as it is; anything else is handed to the editor's evaluator.</summary>
		private static double evaluateLayoutValue(string expression, IFieldLayoutSimpleExpressionEvaluator evaluator)
		{
			if (string.IsNullOrWhiteSpace(expression))
			{
				return LayoutValueAuto;
			}

			if (double.TryParse(expression.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
			{
				return number;
			}

			return Convert.ToDouble(evaluator.Evaluate(expression), CultureInfo.InvariantCulture);
		}

		/// <summary>The value as the text shown for it, e.g. in the title of a collapsed group.</summary>
		public virtual string FormatString(object value, WebProject project)
		{
			switch (value)
			{
				case null:
					return string.Empty;
				case string s:
					return s;
				case DateTime d:
					return d.ToString(CultureInfo.CurrentCulture);
				default:
					return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}

		/// <summary>Whether a required value is given (not empty or white space only).</summary>
		public static bool CheckValidity(string value)
		{
			return !string.IsNullOrWhiteSpace(value);
		}

		/// <summary>
		/// Whether a required field whose input writes several values (named after the field,
		/// e.g. "News", "NewsFilter", "NewsSort") has one given.
		/// </summary>
		public virtual bool CheckValidityValues(StringObjectDictionary elementValues, WebProject project)
		{
			return elementValues != null &&
				elementValues.Any(p => p.Key != null &&
					p.Key.StartsWith(Name ?? string.Empty, StringComparison.OrdinalIgnoreCase) &&
					CheckValidity(Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}
}
