/*
 * A non-visual article with no value of its own: it always reports a null value and never reports
 * being modified, and it ignores any value or flag assigned.
 */
using System.Web.Services.Description;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.NonVisuals;

public class NonVisualArticleSoapCall : NonVisualArticleBase
{
  public NonVisualArticleSoapCall(WebProject project, WebStyleFieldDefinitionBase fieldDefinition) : base(project, fieldDefinition)
  {
  }

  public override object ControlValue { get => null; set{} }
  public override bool IsModified { get => false; set { } }
}
