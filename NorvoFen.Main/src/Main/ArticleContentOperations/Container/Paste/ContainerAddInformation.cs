/*
 * Describes a container add request: the container, paragraph and column of the current article,
 * on top of the base add data. It also answers whether that current element lies on the target
 * page.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Paste
{
  internal sealed class ContainerAddInformation : AddInformationBase
  {
    /// <summary>
    /// Container des aktuellen Artikels
    /// </summary>
    public WebContainer Container { get; set; }
    /// <summary>
    /// Paragraph des aktuellen Artikels
    /// </summary>
    public WebParagraph Paragraph { get; set; }
    /// <summary>
    /// Spalte des aktuellen Artikels
    /// </summary>
    public WebParagraphColumn Column { get; set; }
  }

  internal static class ContainerAddInformationExtensions
  {
    /// <summary>
    /// The page comes from the first non-null of Container, Paragraph and Column. If all three are
    /// null and Page is also null, both IDs are null and the method returns true.
    /// </summary>
    public static bool IsOnSamePage(this ContainerAddInformation information)
    {
      var pageID = (information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page)?.ID;
      return pageID == information.Page?.ID;
    }
  }
}
