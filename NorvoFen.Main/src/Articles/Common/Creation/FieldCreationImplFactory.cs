/*
 * Chooses the creation implementation for a style field from its FieldType alone, and wraps the
 * given definition in a new object of the matching class on each call. FieldCreationInformation
 * calls it both when it builds a field's control and when it reads a field value back, so this one
 * mapping governs both paths. A type without a case ends in an exception, not a fallback.
 */
using System;
using NorvoFen.Main.Articles.Common.Creation.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation
{
	public static class FieldCreationImplFactory
	{
		/// <summary>
		/// The definition must be non-null, because its FieldType is read at once. Nothing is
		/// cached, so two calls for the same definition return two separate instances. Instance
		/// fields set during control creation are therefore not visible to the instance that is
		/// used later to read values.
		/// </summary>
		public static FieldCreationImplBase
			FactorizeImplementation(WebStyleFieldDefinitionBase fieldDefinition)
		{
			// Only FieldType decides; the definition's runtime class is not checked here. A
			// definition whose class and FieldType disagree gets the implementation for its
			// FieldType.
			switch (fieldDefinition.FieldType)
			{
				// Each enum value maps to its own class. Related kinds, such as SingleLine and
				// SingleLineUpDown or ImageSelect and ImageSelectExtended, are separate
				// implementations, not variants of one.
				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.SingleLine:
					return new FieldCreationImplTextBoxSingleLine(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.MultiLine:
					return new FieldCreationImplTextBoxMultiLine(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.HtmlEditor:
					return new FieldCreationImplHtmlWysiwygEditor(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.DateTime:
					return new FieldCreationImplDateTime(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.DropDownList:
					return new FieldCreationImplDropDownList(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.CheckedList:
					return new FieldCreationImplCheckedList(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ImageSelect:
					return new FieldCreationImplImageSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.UrlSelect:
					return new FieldCreationImplUrlSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.Line:
					return new FieldCreationImplLine(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.WebArticleOverview:
					return new FieldCreationImplWebArticleOverview(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.SingleLineUpDown:
					return new FieldCreationImplSingleLineUpDown(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType
					.ImageCategorySelect:
					return new FieldCreationImplImageCategorySelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.CheckBox:
					return new FieldCreationImplCheckBox(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.LinkLabel:
					return new FieldCreationImplLinkLabel(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.TokenEdit:
					return new FieldCreationImplTokenEdit(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.Label:
					return new FieldCreationImplLabel(fieldDefinition);

				// InfoIcon gets its own implementation here. FieldCreationInformation also skips
				// the extra info picture for such fields, but it does so by testing for
				// WebStyleFieldDefinitionInfoIcon, not by checking FieldType.
				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.InfoIcon:
					return new FieldCreationImplInfoIcon(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.WebBrowser:
					return new FieldCreationImplWebBrowser(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.HtmlSourceCodeEditor:
					return new FieldCreationImplHtmlSourceCodeEditor(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ColorSelect:
					return new FieldCreationImplColorSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.FileSelect:
					return new FieldCreationImplFileSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.HtmlAnnotation:
					return new FieldCreationImplHtmlAnnotation(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ItemTemplateSelect:
					return new FieldCreationImplItemTemplateSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ArticleSelect:
					return new FieldCreationImplArticleSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.SoapCall:
					return new FieldCreationImplSoapCall(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.StyleGroup:
					return new FieldCreationImplStyleGroup(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ImageSelectExtended:
					return new FieldCreationImplImageSelectExtended(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.SingleHeadline:
					return new FieldCreationImplSingleHeadline(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.ColumnWidths:
					return new FieldCreationImplColumnWidths(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.TabularData:
					return new FieldCreationImplTabularData(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.FontFamily:
					return new FieldCreationImplFontFamily(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.FontSize:
					return new FieldCreationImplFontSize(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.CssBGImageSelect:
					return new FieldCreationImplCssBackgroundImageSelect(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType
					.CssBGImageSelectSimple:
					return new FieldCreationImplCssBackgroundImageSelectSimple(fieldDefinition);

				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.CssGradientSelect:
					return new FieldCreationImplCssGradientSelect(fieldDefinition);

				// Case order has no meaning, because each case compares against a constant enum
				// value; a new case can go anywhere before default.
				case RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core.StyleFieldType.PictureBox:
					return new FieldCreationImplPictureBox(fieldDefinition);

				// Any FieldType without a case lands here, including a newly added enum value or
				// an undefined numeric value. It throws ArgumentOutOfRangeException with the
				// parameter name "FieldType", the offending value and an empty message. A new
				// field type therefore needs a case here, or both control creation and value
				// reading fail for that field.
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldDefinition.FieldType), fieldDefinition.FieldType,
						String.Empty);
			}
		}
	}
}
