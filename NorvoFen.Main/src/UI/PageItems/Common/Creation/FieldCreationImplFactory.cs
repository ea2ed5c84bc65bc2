/*
 * Maps a field definition's FieldType to a new field-creation implementation, and passes the same
 * definition on to that implementation's constructor. Each call builds a fresh
 * FieldCreationImplBase instance, and nothing is cached or shared between calls. Several field
 * types share one implementation.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.PageItems.Common.Creation.Impls;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
	public static class FieldCreationImplFactory
	{
		/// <summary>
		/// Only FieldType decides which class is returned; the rest of the definition is handed
		/// over untouched. A null definition fails when FieldType is read, before any case is
		/// reached.
		/// </summary>
		public static FieldCreationImplBase FactorizeImplementation(WebStyleFieldDefinitionBase fieldDefinition)
		{
			switch(fieldDefinition.FieldType)
			{
				case StyleFieldType.SingleLine:
					return new FieldCreationImplTextBoxSingleLine(fieldDefinition);

				// Both types get the multi-line text box. For example, a ScriptSourceCode field
				// yields FieldCreationImplTextBoxMultiLine, not the
				// FieldCreationImplHtmlSourceCodeEditor that CodeSource gets.
				case StyleFieldType.MultiLine:
				case StyleFieldType.ScriptSourceCode:
					return new FieldCreationImplTextBoxMultiLine(fieldDefinition);

				// Both WYSIWYG field types share one editor implementation.
				case StyleFieldType.MultiLineWysiwyg:
				case StyleFieldType.BlobHtmlWysiwyg:
					return new FieldCreationImplHtmlWysiwygEditor(fieldDefinition);

				case StyleFieldType.DateTime:
					return new FieldCreationImplDateTime(fieldDefinition);

				case StyleFieldType.DropDownList:
					return new FieldCreationImplDropDownList(fieldDefinition);

				case StyleFieldType.ImageSelect:
					return new FieldCreationImplImageSelect(fieldDefinition);

				case StyleFieldType.UrlSelect:
					return new FieldCreationImplUrlSelect(fieldDefinition);

				case StyleFieldType.Annotation:
					return new FieldCreationImplAnnotation(fieldDefinition);

				case StyleFieldType.Line:
					return new FieldCreationImplLine(fieldDefinition);

				case StyleFieldType.ArticleOverview:
					return new FieldCreationImplWebArticleOverview(fieldDefinition);

				case StyleFieldType.SingleLineUpDown:
					return new FieldCreationImplSingleLineUpDown(fieldDefinition);

				case StyleFieldType.ImageCategorySelect:
					return new FieldCreationImplImageCategorySelect(fieldDefinition);

				case StyleFieldType.CheckBox:
					return new FieldCreationImplCheckBox(fieldDefinition);

				case StyleFieldType.FormAssetSelect:
					return new FieldCreationImplFormAssetSelect(fieldDefinition);

				case StyleFieldType.LinkLabel:
					return new FieldCreationImplLinkLabel(fieldDefinition);

				case StyleFieldType.WebPage:
					return new FieldCreationImplWebBrowser(fieldDefinition);

				case StyleFieldType.CodeSource:
					return new FieldCreationImplHtmlSourceCodeEditor(fieldDefinition);

				case StyleFieldType.UserSelect:
					return new FieldCreationImplUserSelect(fieldDefinition);

				case StyleFieldType.UserGroupSelect:
					return new FieldCreationImplUserGroupSelect(fieldDefinition);

				case StyleFieldType.ColorSelect:
					return new FieldCreationImplColorSelect(fieldDefinition);

				case StyleFieldType.FileSelect:
					return new FieldCreationImplFileSelect(fieldDefinition);

				// Html maps to FieldCreationImplHtmlAnnotation, which is a different class from
				// the one Annotation maps to.
				case StyleFieldType.Html:
					return new FieldCreationImplHtmlAnnotation(fieldDefinition);

				case StyleFieldType.ItemTemplateSelect:
					return new FieldCreationImplItemTemplateSelect(fieldDefinition);

				case StyleFieldType.PageItemSelect:
					return new FieldCreationImplPageItemSelect(fieldDefinition);

				case StyleFieldType.SoapCall:
					return new FieldCreationImplSoapCall(fieldDefinition);

				case StyleFieldType.StyleGroup:
					return new FieldCreationImplStyleGroup(fieldDefinition);

				case StyleFieldType.ImageSelectExtended:
					return new FieldCreationImplImageSelectExtended(fieldDefinition);

				// Any StyleFieldType value without a case throws, with no message or parameter
				// name, so each new field type needs its own case here.
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
