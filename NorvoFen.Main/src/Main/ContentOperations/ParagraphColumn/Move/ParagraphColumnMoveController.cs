using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Move
  {
  /// <summary>
  /// Kümmert sich um die Verschiebung einer Spalte.
  /// </summary>
  internal static class ParagraphColumnMoveController
    {
    // -----------------------------------------------------------------------
    /// <summary>
    /// Setzt den neuen Besitzer und speichert ihn.
    /// </summary>
    /// <param name="item">Spalte</param>
    /// <param name="newParent">Neuer Besitzer</param>
    public static void SetAndStoreNewParent(
      WebParagraphColumn item,
      WebParagraph newParent)
      {
      // Page, area, container and paragraph come from the new parent, so the column and its
      // articles stay on the same page as that paragraph.
      item.ParagraphID = newParent.ID;
      item.AreaName = newParent.AreaName;
      item.ContainerID = newParent.ContainerID;
      item.PageID = newParent.PageID;

      // The column is stored before its articles are updated.
      item.Store();

      // Both active and inactive articles are moved; otherwise hidden articles would still point
      // at the old paragraph and page.
      item.GetArticles(ArticleActiveMode.Both)
        .ForEach(
          article =>
            {
            article.ParagraphID = newParent.ID;
            // Articles keep their column, only the paragraph, container, area and page above it
            // change.
            article.ParagraphColumnID = item.ID;
            article.AreaName = newParent.AreaName;
            article.ContainerID = newParent.ContainerID;
            article.PageID = newParent.PageID;
            article.Store();
            });
      }
    }
  }
