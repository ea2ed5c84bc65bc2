/*
 * Property bag that extends AddInformationBase with what an article insertion needs: where in the
 * page structure to insert, which article style or group to use, column styling, two flags, a
 * context article ID and preset field values keyed by string. It has no logic of its own; callers
 * set and read the properties directly.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
  internal sealed class ArticleAddInformation : NorvoFen.Main.Main.ContentOperations.Base.AddInformationBase
    {
      public WebContainer Container { get; set; }
      public WebParagraph Paragraph { get; set; }
      public WebParagraphColumn Column { get; set; }
      public string ArticleStyleName { get; set; }
      public string ArticleGroupName { get; set; }
      public string ColumnInlineCss { get; set; }
      public string ColumnCssClass { get; set; }
      public bool IgnoreMarked { get; set; }
      public bool NoGui { get; set; }
      public int ContextArticleID { get; set; }
      public NorvoFen.CommonInterfaces.StringStringDictionary FieldValues { get; set; }
    }
}
