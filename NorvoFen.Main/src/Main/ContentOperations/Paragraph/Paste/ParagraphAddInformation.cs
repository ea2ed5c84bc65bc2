/*
 * Carries the target of a paragraph add or paste: container, paragraph and column, alongside the
 * page, area, context and direction it inherits. The insert code reads Container and may replace
 * it.
 */
namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Paste {
  using NorvoFen.Main.Main.ContentOperations.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

  internal sealed class ParagraphAddInformation : AddInformationBase {
    public WebContainer Container {
      get;
      set;
    }

    public WebParagraph Paragraph {
      get;
      set;
    }

    public WebParagraphColumn Column {
      get;
      set;
    }
  }
}
