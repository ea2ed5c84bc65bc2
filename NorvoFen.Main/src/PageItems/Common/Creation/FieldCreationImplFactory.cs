/*
 * Maps a style field definition's field type to the object that builds its editing control, and
 * passes the same definition to that object's constructor. Every call creates a new instance, so
 * FieldCreationInformation gets one for building the control and another when it reads a value,
 * and the two share no state. A field type with no case here raises an exception, so each new
 * StyleFieldType value needs its own case before fields of that type can be created.
 */
using System;
using NorvoFen.Main.PageItems.Common.Creation.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.Creation
{
  public static class FieldCreationImplFactory
  {
    /// <summary>
    /// FieldType is read before anything else is done with the definition, so a null definition
    /// fails here with a NullReferenceException and never reaches an implementation.
    /// </summary>
    public static FieldCreationImplBase FactorizeImplementation(
        WebStyleFieldDefinitionBase fieldDefinition)
    {
      switch (fieldDefinition.FieldType)
      {
        case StyleFieldType.TextBoxSingleLine:
          return new FieldCreationImplTextBoxSingleLine(fieldDefinition);
        // Two field types fall through to one implementation here, and the two WYSIWYG editor
        // types below do the same, so any per-type difference has to come from the definition that
        // is passed in.
        case StyleFieldType.TextBoxMultiLine:
        case StyleFieldType.TextBoxHtml:
          return new FieldCreationImplTextBoxMultiLine(fieldDefinition);
        case StyleFieldType.HtmlWysiwygEditor:
        case StyleFieldType.HtmlWysiwygEditor2:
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
        case StyleFieldType.WebArticleOverview:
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
        case StyleFieldType.WebBrowser:
          return new FieldCreationImplWebBrowser(fieldDefinition);
        case StyleFieldType.HtmlSourceCodeEditor:
          return new FieldCreationImplHtmlSourceCodeEditor(fieldDefinition);
        case StyleFieldType.UserSelect:
          return new FieldCreationImplUserSelect(fieldDefinition);
        case StyleFieldType.UserGroupSelect:
          return new FieldCreationImplUserGroupSelect(fieldDefinition);
        case StyleFieldType.ColorSelect:
          return new FieldCreationImplColorSelect(fieldDefinition);
        case StyleFieldType.FileSelect:
          return new FieldCreationImplFileSelect(fieldDefinition);
        case StyleFieldType.HtmlAnnotation:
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
        case StyleFieldType.SingleHeadline:
          return new FieldCreationImplSingleHeadline(fieldDefinition);
        case StyleFieldType.InheritanceSelect:
          return new FieldCreationImplInheritanceSelect(fieldDefinition);
        // Any value without a case ends here. The exception carries no parameter name or message,
        // so it does not report which field type failed.
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
