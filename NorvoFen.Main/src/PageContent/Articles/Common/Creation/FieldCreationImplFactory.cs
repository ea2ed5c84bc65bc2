/*
 * Maps a field definition's StyleFieldType to the implementation class that builds and reads that
 * field's control. The single method switches on the type and constructs a new implementation
 * around the given definition on every call, so callers never share a cached instance.
 * FieldCreationInformation calls it both when creating a field's control and again when reading a
 * field's value back. Any StyleFieldType without a case here makes the method throw, so each new
 * field type needs its own case.
 */
using NorvoFen.Main.PageContent.Articles.Common.Creation.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public static class FieldCreationImplFactory
	{
		/// <summary>
		/// Precondition: fieldDefinition must not be null, because its FieldType is read at once
		/// and a null reference throws before any case is chosen. The definition is passed
		/// unchanged to the chosen constructor.
		/// </summary>
		public static FieldCreationImplBase FactorizeImplementation(NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
		{
			switch (fieldDefinition.FieldType)
			{
				// Each case constructs exactly one implementation type. SingleLineString,
				// TextString and HtmlString map to three different classes, so a field's type
				// alone decides which implementation handles it.
				case StyleFieldType.SingleLineString:
					return new FieldCreationImplTextBoxSingleLine(fieldDefinition);
				case StyleFieldType.TextString:
					return new FieldCreationImplTextBoxMultiLine(fieldDefinition);
				case StyleFieldType.HtmlString:
					return new FieldCreationImplHtmlWysiwygEditor(fieldDefinition);
				case StyleFieldType.DateTime:
					return new FieldCreationImplDateTime(fieldDefinition);
				case StyleFieldType.List:
					return new FieldCreationImplDropDownList(fieldDefinition);
				case StyleFieldType.CheckList:
					return new FieldCreationImplCheckedList(fieldDefinition);
				case StyleFieldType.ImageSelect:
					return new FieldCreationImplImageSelect(fieldDefinition);
				case StyleFieldType.UrlSelect:
					return new FieldCreationImplUrlSelect(fieldDefinition);
				case StyleFieldType.Line:
					return new FieldCreationImplLine(fieldDefinition);
				case StyleFieldType.WebArticleOverview:
					return new FieldCreationImplWebArticleOverview(fieldDefinition);
				case StyleFieldType.SingleLineUpDown:
					return new FieldCreationImplSingleLineUpDown(fieldDefinition);
				case StyleFieldType.ImageCategorySelect:
					return new FieldCreationImplImageCategorySelect(fieldDefinition);
				case StyleFieldType.CheckBox:
					return new FieldCreationImplCheckBox(fieldDefinition);
				case StyleFieldType.LinkLabel:
					return new FieldCreationImplLinkLabel(fieldDefinition);
				case StyleFieldType.TokenEdit:
					return new FieldCreationImplTokenEdit(fieldDefinition);
				case StyleFieldType.Label:
					return new FieldCreationImplLabel(fieldDefinition);
				case StyleFieldType.InfoIcon:
					return new FieldCreationImplInfoIcon(fieldDefinition);
				case StyleFieldType.WebBrowser:
					return new FieldCreationImplWebBrowser(fieldDefinition);
				case StyleFieldType.HtmlSourceCode:
					return new FieldCreationImplHtmlSourceCodeEditor(fieldDefinition);
				case StyleFieldType.ColorSelect:
					return new FieldCreationImplColorSelect(fieldDefinition);
				case StyleFieldType.FileSelect:
					return new FieldCreationImplFileSelect(fieldDefinition);
				case StyleFieldType.HtmlAnnotation:
					return new FieldCreationImplHtmlAnnotation(fieldDefinition);
				case StyleFieldType.ItemTemplateSelect:
					return new FieldCreationImplItemTemplateSelect(fieldDefinition);
				case StyleFieldType.ArticleSelect:
					return new FieldCreationImplArticleSelect(fieldDefinition);
				case StyleFieldType.WebSoapServiceCall:
					return new FieldCreationImplSoapCall(fieldDefinition);
				// Case labels and class names do not always match word for word:
				// StyleGroupExpandSimple creates FieldCreationImplStyleGroup and Padding2_yb
				// creates FieldCreationImplPadding2Tb. When tracing a type, follow the case label
				// rather than the class name.
				case StyleFieldType.StyleGroupExpandSimple:
					return new FieldCreationImplStyleGroup(fieldDefinition);
				case StyleFieldType.ImageSelectExtended:
					return new FieldCreationImplImageSelectExtended(fieldDefinition);
				case StyleFieldType.SingleLineStringHeadline:
					return new FieldCreationImplSingleHeadline(fieldDefinition);
				case StyleFieldType.ColumnWidths:
					return new FieldCreationImplColumnWidths(fieldDefinition);
				case StyleFieldType.TabularData:
					return new FieldCreationImplTabularData(fieldDefinition);
				case StyleFieldType.FontFamily:
					return new FieldCreationImplFontFamily(fieldDefinition);
				case StyleFieldType.FontSize:
					return new FieldCreationImplFontSize(fieldDefinition);
				case StyleFieldType.CssBackgroundImageSelect:
					return new FieldCreationImplCssBackgroundImageSelect(fieldDefinition);
				case StyleFieldType.CssBackgroundImageSelectSimple:
					return new FieldCreationImplCssBackgroundImageSelectSimple(fieldDefinition);
				case StyleFieldType.CssGradientSelect:
					return new FieldCreationImplCssGradientSelect(fieldDefinition);
				case StyleFieldType.Padding4:
					return new FieldCreationImplPadding4(fieldDefinition);
				case StyleFieldType.Padding2_yb:
					return new FieldCreationImplPadding2Tb(fieldDefinition);
				case StyleFieldType.Padding2_lr:
					return new FieldCreationImplPadding2Lr(fieldDefinition);
				case StyleFieldType.PictureBox:
					return new FieldCreationImplPictureBox(fieldDefinition);
				case StyleFieldType.FlexboxAlign:
					return new FieldCreationImplFlexboxAlign(fieldDefinition);
				case StyleFieldType.MultiplePageSelection:
					return new FieldCreationImplMultiplePageSelection(fieldDefinition);
				// Any other value ends here, including a number cast to StyleFieldType that has no
				// named member. It throws ArgumentOutOfRangeException with the parameter name
				// "FieldType", the offending value and an empty message.
				default:
					throw new System.ArgumentOutOfRangeException("FieldType", fieldDefinition.FieldType, string.Empty);
			}
		}
	}
}
