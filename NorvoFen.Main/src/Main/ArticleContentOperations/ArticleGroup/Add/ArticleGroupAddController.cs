/*
 * Inserts a saved article group into a page. The target context is first lifted to container
 * level, and the group is imported into the page and area. For a container target, the new
 * containers are then placed before or after the context container and given order positions. The
 * TranslateAddInformation overloads rewrite an add request in place: they map an article, column
 * or paragraph context to its enclosing container, paragraph or column, and turn Left/Right into
 * Top/Bottom or back, so later steps see only the contexts and directions they handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleGroup.Add
{
  internal static class ArticleGroupAddController
  {
    #region public

    public static IEnumerable<WebArticle> InsertNewArticleGroup(ArticleAddInformation addInformation,
      RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup articleGroupToInsert)
    {
      // A missing group is reported with the requested style name in a German message.
      if (articleGroupToInsert == null)
        throw new ZpMainException("Artikelgruppe '" + addInformation.ArticleStyleName + "' wurde nicht gefunden.");

      articleGroupToInsert.ReloadContent();

      // Mutates addInformation: afterwards Context is only Container or Area, which is what
      // sortImportedContainers expects; an article context with ID 42 in container 7 becomes
      // Container with ContextID 7.
      TranslateAddInformation(addInformation,
        TranslateForType.Container);

      var importResult = ArticleGroupImporter.Import(new ArticleGroupImportInformation
      {
        ArticleGroup = articleGroupToInsert,
        Page = addInformation.Page,
        Project = addInformation.WebProject,
        AreaName = addInformation.AreaName
      });

      // Runs after import; sortIntoContainer takes the imported containers out of the page's
      // container list before placing them.
      sortImportedContainers(importResult.ImportedContainers, addInformation);

      // Flattens the imported containers into their articles; the sequence is lazy, so GetArticles
      // runs only when the caller enumerates it.
      return importResult.ImportedContainers.SelectMany(p => p.GetArticles(),
        (paragraph, article) => article);
    }

    #endregion public

    #region private

    private static void sortImportedContainers(WebContainerCollection importedContainers,
      ArticleAddInformation addInformation)
    {
      // An Area context leaves the imported containers where the importer put them; any value
      // other than Container or Area throws, though translation has already reduced the known
      // contexts to these two.
      switch (addInformation.Context)
      {
        case ArticleAddContext.Container:
          sortIntoContainer(importedContainers,
            addInformation);
          break;
        case ArticleAddContext.Area:
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(addInformation.Context),
            addInformation.Context,
            null);
      }
    }

    private static void sortIntoContainer(WebContainerCollection importedContainers,
      ArticleAddInformation addInformation)
    {
      //
      // existing containers
      //
      var existingContainers = addInformation.WebProject.ContainerManager.GetContainersForPageAndArea(addInformation.Page.ID,
        addInformation.AreaName);

      // The check runs before imported containers are removed, so a page whose only containers are
      // the imported ones passes and the list becomes empty. The exception carries the request
      // fields in Data.
      if (existingContainers.Count <= 0)
      {
        var exception = new ZpMainException("Keine Container für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '" + addInformation.AreaName + "' gefunden.");
        exception.Data["Page ID"] = addInformation.Page.ID;
        exception.Data["Area name"] = addInformation.AreaName;
        exception.Data["Context article ID"] = addInformation.ContextArticleID;
        exception.Data["Context ID"] = addInformation.ContextID;
        exception.Data["Context"] = addInformation.Context;
        exception.Data["Direction"] = addInformation.Direction;
        throw exception;
      }

      // Imported containers are taken out so they can be reinserted as one block at the chosen
      // position.
      existingContainers.RemoveAll(p => importedContainers.Any(i => i.ID == p.ID));

      var existingContainer = existingContainers.FirstOrDefault(x => x.ID == addInformation.ContextID);

      //
      // placeholder
      //

      if (existingContainer == null)
      {
        // When no container matches ContextID, including when the list is now empty, the imported
        // block is appended at the end.
        existingContainers.AddRange(importedContainers);
      }
      else
      {
        //
        // add container to the correct position into the collection
        //
        switch (addInformation.Direction)
        {
          // Top inserts the block before the context container and Bottom inserts it after; None
          // reaches the default branch and throws, while Left and Right were already mapped to Top
          // and Bottom.
          case ArticleAddDirection.Top:
            existingContainers.InsertBefore(existingContainer,
              importedContainers);
            break;
          case ArticleAddDirection.Bottom:
            existingContainers.InsertAfter(existingContainer,
              importedContainers);
            break;
          default:
            throw new ZpMainException(string.Format("Unexpected add direction '{0}' for paragraph addition.",
              addInformation.Direction));
        }
      }
      
      // Receives the full list in its new order; for existing [A, B], context B and Top, the list
      // here is [A, new…, B], and positions are ensured for the new containers.
      existingContainers.EnsureContainersOrderPositionForNewContainers(importedContainers);
    }

    #endregion private

    /// <summary>
    /// Selects the level that TranslateAddInformation lifts the context to.
    /// </summary>
    public enum TranslateForType
    {
      Container,
      Paragraph
    }

    /// <summary>
    /// Lifts the context by loading the referenced object and taking its owning container or
    /// paragraph ID. Container and Area contexts pass through unchanged in both modes, so a
    /// Container context stays Container even when Paragraph is requested. A Paragraph context in
    /// Paragraph mode keeps the paragraph's own ID after loading it.
    /// </summary>
    internal static void TranslateAddInformation(AddInformationBase addInformation,
      TranslateForType translateFor)
    {
      switch (translateFor)
      {
        case TranslateForType.Container:
          switch (addInformation.Context)
          {
            case ArticleAddContext.Container:
              break;
            case ArticleAddContext.Area:
              break;
            case ArticleAddContext.Article:
              var article = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Container;
              addInformation.ContextID = article.ContainerID;
              break;
            case ArticleAddContext.Column:
              var webParagraphColumn = addInformation.WebProject.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Container;
              addInformation.ContextID = webParagraphColumn.ContainerID;
              break;
            case ArticleAddContext.Paragraph:
              var webParagraph = addInformation.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Container;
              addInformation.ContextID = webParagraph.ContainerID;
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        case TranslateForType.Paragraph:
          switch (addInformation.Context)
          {
            case ArticleAddContext.Container:
              break;
            case ArticleAddContext.Area:
              break;
            case ArticleAddContext.Article:
              var article = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Paragraph;
              addInformation.ContextID = article.ParagraphID;
              break;
            case ArticleAddContext.Column:
              var webParagraphColumn = addInformation.WebProject.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Paragraph;
              addInformation.ContextID = webParagraphColumn.ParagraphID;
              break;
            case ArticleAddContext.Paragraph:
              var webParagraph = addInformation.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);
              addInformation.Context = ArticleAddContext.Paragraph;
              addInformation.ContextID = webParagraph.ID;
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(translateFor),
            translateFor,
            null);
      }

      // Direction is normalized the same way in both modes: Left becomes Top and Right becomes
      // Bottom, None, Top and Bottom stay, and anything else throws.
      switch (addInformation.Direction)
      {
        case ArticleAddDirection.Left:
          addInformation.Direction = ArticleAddDirection.Top;
          break;
        case ArticleAddDirection.Right:
          addInformation.Direction = ArticleAddDirection.Bottom;
          break;
        case ArticleAddDirection.None:
        case ArticleAddDirection.Top:
        case ArticleAddDirection.Bottom:
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Column-level counterpart. An article context moves to its paragraph column, and in column or
    /// article context Top/Bottom become Left/Right, while paragraph and area contexts map
    /// Left/Right back to Top/Bottom. A Container context is not handled and throws.
    /// </summary>
    internal static void TranslateAddInformation(ParagraphColumnAddInformation addInformation)
    {
      switch (addInformation.Context)
      {
        // For article 12 in column 4 with direction Top, the result is Column context 4 with
        // direction Left.
        case ArticleAddContext.Article:
          var article = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
          addInformation.Context = ArticleAddContext.Column;
          addInformation.ContextID = article.ParagraphColumnID;
          switch (addInformation.Direction)
          {
            case ArticleAddDirection.Top:
              addInformation.Direction = ArticleAddDirection.Left;
              break;
            case ArticleAddDirection.Bottom:
              addInformation.Direction = ArticleAddDirection.Right;
              break;
            case ArticleAddDirection.None:
            case ArticleAddDirection.Right:
            case ArticleAddDirection.Left:
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        case ArticleAddContext.Column:
          switch (addInformation.Direction)
          {
            case ArticleAddDirection.Top:
              addInformation.Direction = ArticleAddDirection.Left;
              break;
            case ArticleAddDirection.Bottom:
              addInformation.Direction = ArticleAddDirection.Right;
              break;
            case ArticleAddDirection.None:
            case ArticleAddDirection.Right:
            case ArticleAddDirection.Left:
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        case ArticleAddContext.Paragraph:
        case ArticleAddContext.Area:
          switch (addInformation.Direction)
          {
            case ArticleAddDirection.Left:
              addInformation.Direction = ArticleAddDirection.Top;
              break;
            case ArticleAddDirection.Right:
              addInformation.Direction = ArticleAddDirection.Bottom;
              break;
            case ArticleAddDirection.None:
            case ArticleAddDirection.Top:
            case ArticleAddDirection.Bottom:
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(addInformation.Context),
            addInformation.Context,
            null);
      }
    }
  }
}
