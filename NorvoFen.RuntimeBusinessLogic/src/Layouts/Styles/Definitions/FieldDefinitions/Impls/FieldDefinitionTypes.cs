/*
 * Maps each field kind to the class that a new field of that kind is built from, and falls back to
 * the common base class for kinds with no entry.
 * StyleFieldTypeInformationAttribute.CreateWebStyleFieldDefinitionInstance passes the result to
 * Activator.CreateInstance and then sets the field's FieldType to the kind it was asked for. So
 * when several kinds share a class, the class does not decide which kind the field reports.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>The class of a field of each <see cref="StyleFieldType"/>, to read a style's fields back as what they are.</summary>
	public static class FieldDefinitionTypes
	{
		/// <summary>
		/// Keyed by enum value, so an alias such as Numeric finds the SingleLineUpDown entry
		/// without a line of its own. A second line for a key already present, including an alias
		/// of one, makes the initializer's Add throw, and the class then fails with a
		/// TypeInitializationException. Each class here is cast to WebStyleFieldDefinitionBase and
		/// created through Activator.CreateInstance, so it needs a public parameterless
		/// constructor. Several kinds share a class: SingleLine and SingleLineString both build
		/// WebStyleFieldDefinitionTextBoxSingleLine, and the factory then sets FieldType to
		/// whichever of the two was asked for.
		/// </summary>
		private static readonly Dictionary<StyleFieldType, Type> Types = new Dictionary<StyleFieldType, Type>
		{
			{ StyleFieldType.StyleGroup, typeof(WebStyleFieldDefinitionStyleGroup) },
			{ StyleFieldType.Label, typeof(WebStyleFieldDefinitionLabel) },
			{ StyleFieldType.WebArticleOverview, typeof(WebStyleFieldDefinitionWebArticleOverview) },
			{ StyleFieldType.CheckedList, typeof(WebStyleFieldDefinitionCheckedList) },
			{ StyleFieldType.ColorSelect, typeof(WebStyleFieldDefinitionColorSelect) },
			{ StyleFieldType.MultiplePageSelection, typeof(WebStyleFieldDefinitionMultiplePageSelection) },
			{ StyleFieldType.TabularData, typeof(WebStyleFieldDefinitionTabularData) },
			{ StyleFieldType.List, typeof(WebStyleFieldDefinitionList) },
			{ StyleFieldType.SingleHeadline, typeof(WebStyleFieldDefinitionSingleHeadline) },
			{ StyleFieldType.WebBrowser, typeof(WebStyleFieldDefinitionWebBrowser) },
			{ StyleFieldType.HtmlAnnotation, typeof(WebStyleFieldDefinitionHtmlAnnotation) },
			{ StyleFieldType.UrlSelect, typeof(WebStyleFieldDefinitionUrlSelect) },
			{ StyleFieldType.ImageSelectExtended, typeof(WebStyleFieldDefinitionImageSelectExtended) },
			{ StyleFieldType.DateTime, typeof(WebStyleFieldDefinitionDateTime) },
			{ StyleFieldType.HtmlSourceCodeEditor, typeof(WebStyleFieldDefinitionHtmlSourceCodeEditor) },
			{ StyleFieldType.Line, typeof(WebStyleFieldDefinitionLine) },
			{ StyleFieldType.LinkLabel, typeof(WebStyleFieldDefinitionLinkLabel) },
			{ StyleFieldType.PictureBox, typeof(WebStyleFieldDefinitionPictureBox) },
			{ StyleFieldType.SingleLineUpDown, typeof(WebStyleFieldDefinitionSingleLineUpDown) },
			{ StyleFieldType.TextBoxMultiLine, typeof(WebStyleFieldDefinitionTextBoxMultiLine) },
			{ StyleFieldType.TextBoxSingleLine, typeof(WebStyleFieldDefinitionTextBoxSingleLine) },
			{ StyleFieldType.FileSelect, typeof(WebStyleFieldDefinitionFileSelect) },
			{ StyleFieldType.FontFamily, typeof(WebStyleFieldDefinitionFontFamily) },
			{ StyleFieldType.FontSize, typeof(WebStyleFieldDefinitionFontSize) },
			{ StyleFieldType.ImageSelect, typeof(WebStyleFieldDefinitionImageSelect) },
			{ StyleFieldType.ItemTemplateSelect, typeof(WebStyleFieldDefinitionItemTemplateSelect) },
			{ StyleFieldType.HtmlWysiwygEditor, typeof(WebStyleFieldDefinitionHtmlWysiwygEditor) },
			{ StyleFieldType.HtmlWysiwygEditor2, typeof(WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor) },
			{ StyleFieldType.InfoIcon, typeof(WebStyleFieldDefinitionInfoIcon) },
			{ StyleFieldType.CssBackgroundImageSelect, typeof(WebStyleFieldDefinitionCssBackgroundImageSelect) },
			{ StyleFieldType.CssGradientSelect, typeof(WebStyleFieldDefinitionCssGradientSelect) },
			{ StyleFieldType.TokenEdit, typeof(WebStyleFieldDefinitionTokenEdit) },
			{ StyleFieldType.ImageCategorySelect, typeof(WebStyleFieldDefinitionImageCategorySelect) },
			{ StyleFieldType.CheckBox, typeof(WebStyleFieldDefinitionCheckBox) },
			{ StyleFieldType.ColumnWidths, typeof(WebStyleFieldDefinitionColumnWidths) },
			{ StyleFieldType.ArticleSelect, typeof(WebStyleFieldDefinitionArticleSelect) },
			{ StyleFieldType.SoapCall, typeof(WebStyleFieldDefinitionSoapCall) },
			{ StyleFieldType.SingleLine, typeof(WebStyleFieldDefinitionTextBoxSingleLine) },
			{ StyleFieldType.SingleLineString, typeof(WebStyleFieldDefinitionTextBoxSingleLine) },
			{ StyleFieldType.TextString, typeof(WebStyleFieldDefinitionTextBoxMultiLine) },
			{ StyleFieldType.MultiLine, typeof(WebStyleFieldDefinitionTextBoxMultiLine) },
			{ StyleFieldType.DropDownList, typeof(WebStyleFieldDefinitionList) },
			{ StyleFieldType.MultiChoice, typeof(WebStyleFieldDefinitionCheckedList) },
			{ StyleFieldType.HtmlEditor, typeof(WebStyleFieldDefinitionHtmlWysiwygEditor) },
			{ StyleFieldType.TextBoxHtml, typeof(WebStyleFieldDefinitionHtmlWysiwygEditor) },
			{ StyleFieldType.WysiwygEditorSimple, typeof(WebStyleFieldDefinitionHtmlWysiwygEditor) },
			{ StyleFieldType.HtmlSourceCode, typeof(WebStyleFieldDefinitionHtmlSourceCodeEditor) }
		};

		/// <summary>The class of a field type; the base class for a type without one of its own.</summary>
		public static Type GetFieldDefinitionType(StyleFieldType fieldType)
		{
			// TryGetValue keeps a missing key from throwing, so a kind with no entry, such as
			// Password or Slider, gets WebStyleFieldDefinitionBase. Example: DropDownList finds
			// WebStyleFieldDefinitionList, while Padding4 finds nothing and falls back to the base
			// class.
			return Types.TryGetValue(fieldType, out var type) ? type : typeof(Base.WebStyleFieldDefinitionBase);
		}
	}
}
