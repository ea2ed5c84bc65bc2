/*
 * Places a batch of pasted or imported paragraphs on a page and saves them. They go next to a
 * context paragraph, at the top or bottom of a container, or into an area's container. Insert
 * first stamps area, page and a zero order position on every paragraph, then picks one of three
 * placement methods based on the add context. Each placement method ends by saving paragraphs
 * through doStore, which also moves the paragraphs' columns and articles onto the same area, page
 * and container.
 */
namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Paste {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using MoreLinq;
  using NorvoFen.Main.App;
  using NorvoFen.Main.Main.ContentOperations.Article.Add;
  using NorvoFen.RuntimeBase.Collections;
  using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

  internal abstract class ParagraphAddDiscreteBaseController {
    /// <summary>
    /// Returns the container the paragraphs ended up in; callers cast it to a symlinkable entity.
    /// Container is preset here only for paragraphs without a stored container ID (zero or less),
    /// while the paragraph and container paths below overwrite it for all paragraphs.
    /// </summary>
    protected static WebEntityBase Insert(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation) {
      paragraphs.ForEach(
       p => {
         p.AreaName = addInformation.AreaName;
         p.Page = addInformation.Page;

         // Every paragraph starts at order position 0; the paragraph and container paths then pass
         // their final list to the order-position helper, while the area path calls no such
         // helper.
         p.OrderPosition = 0;

         if (p.ContainerID <= 0) {
           if (addInformation.Container != null) {
             p.Container = addInformation.Container;
           }
         }
       }
      );

      switch (addInformation.Context) {
        case ArticleAddContext.Paragraph:
          return insertToParagraph(paragraphs, addInformation);
        case ArticleAddContext.Container:
          return insertToContainer(paragraphs, addInformation);
        case ArticleAddContext.Area:
          return insertToArea(paragraphs, addInformation);
        default:
          // Any context other than the three handled values throws before anything is stored.
          throw new ArgumentOutOfRangeException(nameof(addInformation.Context), addInformation.Context, null);
      }
    }

    /// <summary>
    /// Adds the paragraphs as a block at the start or end of the target container. With an empty
    /// container the direction is not checked and they become its only paragraphs. Otherwise Top
    /// inserts before the first existing one and Bottom after the last: existing A,B plus X,Y with
    /// Top gives X,Y,A,B.
    /// </summary>
    private static WebContainer insertToContainer(IEnumerable<WebParagraph> paragraphsToInsert, ParagraphAddInformation addInformation) {
      List<WebParagraph> paragraphs = paragraphsToInsert.ToList();
      paragraphs.ForEach(
       p => {
         p.AreaName = addInformation.AreaName;
         p.Page = addInformation.Page;
         p.Container = addInformation.Container;
       }
      );

      WebContainer container = addInformation.Container;
      // A missing container is reported with page, area, context ID, context and direction
      // attached to the exception data.
      if (container == null) {
        ZpMainException ex = new ZpMainException("Kein Container für Seite „" + addInformation.Page.TitleOrName + "“ und Bereich „" + addInformation.AreaName + "“ gefunden.") {
          Data = {
            ["Page ID"] = addInformation.Page.ID,
            ["Area name"] = addInformation.AreaName,
            ["Context ID"] = addInformation.ContextID,
            ["Context"] = addInformation.Context,
            ["Direction"] = addInformation.Direction
          }
        };
        throw ex;
      }

      var exitingParagraphs = container.Paragraphs;
      if (exitingParagraphs.None()) {
        exitingParagraphs.AddRange(paragraphs);
      }
      else {
        switch (addInformation.Direction) {
          case ArticleAddDirection.Top:
            exitingParagraphs.InsertBefore(exitingParagraphs.First(), paragraphs);
            break;
          case ArticleAddDirection.Bottom:
            exitingParagraphs.InsertAfter(exitingParagraphs.Last(), paragraphs);
            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(addInformation.Direction), addInformation.Direction, null);
        }
      }

      // Order positions are settled over the container's full list before anything is stored, and
      // then every paragraph in the container, not only the new ones, is stored.
      WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(StoreInformation.All, container.Paragraphs);

      exitingParagraphs.ForEach(doStore);
      return container;
    }

    /// <summary>
    /// Inserts the paragraphs next to the container paragraph whose ID equals ContextID. The
    /// container's paragraphs are first filtered to drop any that share an ID with a paragraph
    /// being inserted, so a paragraph moved within the same container is not listed twice. Example:
    /// container A,B,C, moving C with ContextID B and Top gives A,C,B; with Bottom it gives A,B,C.
    /// </summary>
    private static WebContainer insertToParagraph(IEnumerable<WebParagraph> paragraphsToInsert, ParagraphAddInformation addInformation) {
      List<WebParagraph> paragraphsToInsertList = paragraphsToInsert.ToList();
      paragraphsToInsertList.ForEach(
       p => {
         p.AreaName = addInformation.AreaName;
         p.Page = addInformation.Page;
         p.Container = addInformation.Container;
       }
      );

      List<WebParagraph> sortedParagraphs = addInformation.Container.Paragraphs.Where(p => paragraphsToInsertList.All(i => p.ID != i.ID)).ToList();
      // Throws when the container holds no paragraphs besides the inserted ones, so this path
      // needs at least one other paragraph to anchor to.
      if (sortedParagraphs.Count <= 0) {
        ZpMainException ex = new ZpMainException("Keine Reihen für Seite „" + addInformation.Page.TitleOrName + "“ und Bereich „" + addInformation.AreaName + "“ gefunden.") {
          Data = {
            ["Page ID"] = addInformation.Page.ID,
            ["Area name"] = addInformation.AreaName,
            ["Context ID"] = addInformation.ContextID,
            ["Context"] = addInformation.Context,
            ["Direction"] = addInformation.Direction
          }
        };
        throw ex;
      }

      WebParagraph existing = sortedParagraphs.FirstOrDefault(x => x.ID == addInformation.ContextID);
      if (existing == null) {
        // Gar nicht enthalten -> am Ende hinzufügen
        sortedParagraphs.AddRange(paragraphsToInsertList);
      }
      else {
        switch (addInformation.Direction) {
          case ArticleAddDirection.Top:
            sortedParagraphs.InsertBefore(existing, paragraphsToInsertList);
            break;
          case ArticleAddDirection.Bottom:
            sortedParagraphs.InsertAfter(existing, paragraphsToInsertList);
            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(addInformation.Direction), addInformation.Direction, null);
        }
      }

      // The helper and the storing both work on this rebuilt list, which is a separate list built
      // from the container's paragraphs.
      WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(StoreInformation.All, sortedParagraphs);

      sortedParagraphs.ForEach(doStore);
      return addInformation.Container;
    }

    /// <summary>
    /// Handles the area context. If no container is set yet, a new one is created in the first
    /// paragraph's project and stored first so the paragraphs can reference it; First throws on an
    /// empty list in that case. Paragraphs keep the order they were passed in.
    /// </summary>
    private static WebContainer insertToArea(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation) {
      if (addInformation.Container == null) {
        WebContainer container = new WebContainer(paragraphs.First().WebProject) {
          AreaName = addInformation.AreaName,
          Page = addInformation.Page
        };
        container.Store();
        addInformation.Container = container;
      }

      paragraphs.ForEach(
       p => {
         p.AreaName = addInformation.AreaName;
         p.Page = addInformation.Page;
         p.Container = addInformation.Container;
       }
      );

      paragraphs.ForEach(doStore);
      return addInformation.Container;
    }

    /// <summary>
    /// Stores one paragraph, aligns its columns and articles with it, then has each article's page
    /// extension checked against its item template.
    /// </summary>
    private static void doStore(WebParagraph paragraph) {
      paragraph.Store();
      ensureAreasSet(paragraph);

      paragraph.GetArticles().ForEach(WebArticleManager.CheckChangePageExtensionToMatchItemTemplate);
    }

    /// <summary>
    /// Copies the paragraph's area, page ID and container ID down to each column, and each column's
    /// values down to its articles. An entity is stored only when one of the three values differs.
    /// Null column or article collections are skipped.
    /// </summary>
    private static void ensureAreasSet(WebParagraph paragraph) {
      paragraph.Columns?.ForEach(
        col => {
          if (col.AreaName != paragraph.AreaName ||
            col.PageID != paragraph.PageID ||
            col.ContainerID != paragraph.ContainerID) {
            col.AreaName = paragraph.AreaName;
            col.PageID = paragraph.PageID;
            col.ContainerID = paragraph.ContainerID;
            col.Store();
          }

          col.GetArticles()?.ForEach(
            a => {
              if (a.AreaName != col.AreaName ||
                a.PageID != col.PageID ||
                a.ContainerID != col.ContainerID) {
                a.AreaName = col.AreaName;
                a.PageID = col.PageID;
                a.ContainerID = col.ContainerID;
                a.Store();
              }
            }
          );
        }
      );
    }
  }
}
