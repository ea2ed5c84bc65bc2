/*
 * Places a new WebArticle into a page's layout as described by an AddArticleInformation, then
 * persists it and notifies the project's inheritance propagation manager. Insert sets page and
 * area on the article and dispatches on Context to one of four placement routines: next to an
 * existing article, into or beside a paragraph column, into a new paragraph among existing ones,
 * or into a fresh paragraph in the area. Routines that insert into an existing ordered list
 * renumber OrderPosition from zero afterwards and store only entries whose position changed. Every
 * path that does not throw ends in doStore, so the new article is stored and a change notification
 * is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaAsync;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{
  /// <summary>
  /// Class AddDiscreteControllerBase.
  /// </summary>
  internal abstract class AddDiscreteControllerBase
  {
    /// <summary>
    /// Page and AreaName are assigned before dispatch, so the article carries its target page and
    /// area whichever placement routine runs.
    /// </summary>
    protected void Insert(WebArticle article, AddArticleInformation addInformation, bool simpleStore)
    {
      article.Page = addInformation.Page;
      article.AreaName = addInformation.AreaName;
      switch (addInformation.Context)
      {
        case AddArticleContext.Article:
          insertToArticle(article, addInformation);
          break;
        case AddArticleContext.Column:
          insertToColumn(article, addInformation);
          break;
        case AddArticleContext.Paragraph:
          insertToParagraph(article, addInformation);
          break;
        case AddArticleContext.Area:
          insertToArea(article, addInformation);
          break;
        default:
          // A Context value outside the four handled cases throws ArgumentOutOfRangeException
          // before anything is stored.
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// ContextID names an existing article. The new item goes into that article's column list,
    /// before it for Top or after it for Bottom, and takes the same paragraph and column IDs.
    /// </summary>
    private static void insertToArticle(WebArticle pageItem, AddArticleInformation addInformation)
    {
      var article = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
      var articles = article.ParagraphColumn.GetArticles(ArticleRetrieveActiveMode.WithTimeOutCheckOnly);
      var context = articles.FirstOrDefault(x => x.ID == addInformation.ContextID);
      // If the context article is not among the column's articles retrieved with the timeout check
      // only, the new item is appended at the end of the list.
      if (context == null) { articles.Add(pageItem); }
      else
      {
        switch (addInformation.Direction)
        {
          case AddArticleDirection.Top:
            articles.InsertBefore(context, pageItem);
            break;
          case AddArticleDirection.Bottom:
            articles.InsertAfter(context, pageItem);
            break;
          default:
            throw new Exception(string.Format("Unexpected add direction '{0}' for article addition.", addInformation.Direction));
        }
      }
      pageItem.ParagraphID = article.ParagraphID;
      pageItem.ParagraphColumnID = article.ParagraphColumnID;

      // Renumbering example: for A(0), B(1) with new item N inserted before B, the order becomes
      // A, N, B. A already has 0 and is untouched. N is set to 1 and fully stored through doStore.
      // B moves from 1 to 2, and only its order position is stored.
      bool selfStored = false;
      int position = 0;
      articles.ForEach(x =>
      {
        if (x.OrderPosition != position)
        {
          x.OrderPosition = position;
          if (x.ID == pageItem.ID)
          {
            selfStored = true;
            doStore(pageItem);
          }
          else
          {
            x.StoreOrderPosition();
          }
        }
        position++;
      });
      // If the new item's position already matched its index, the loop never stored it, so it is
      // stored here. selfStored ensures it is stored exactly once.
      if (!selfStored) { doStore(pageItem); }
    }

    /// <summary>
    /// For Top and Bottom, the article joins the existing column named by ContextID. For Left and
    /// Right, a new column is created beside that column and the article goes into it.
    /// </summary>
    private static void insertToColumn(WebArticle article, AddArticleInformation addInformation)
    {
      switch (addInformation.Direction)
      {
        case AddArticleDirection.Top:
        case AddArticleDirection.Bottom:
          {
            var paragraphColumn = addInformation.WebProject.ParagraphManager.GetParagraphColumnByID(addInformation.ContextID);
            var articles = paragraphColumn.GetArticles(ArticleRetrieveActiveMode.WithTimeOutCheckOnly);
            switch (addInformation.Direction)
            {
              case AddArticleDirection.Top:
                // With ContextArticleID at or below zero, Top targets the first article in the
                // column; otherwise it targets the article with that ID. Bottom does the same
                // using the last match.
                articles.InsertBefore(articles.FirstOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
                break;
              case AddArticleDirection.Bottom:
                articles.InsertAfter(articles.LastOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
                break;
              default:
                throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
            }

            // The paragraph and column IDs come from the target column, so the stored article
            // refers to it.
            article.ParagraphID = paragraphColumn.ParagraphID;
            article.ParagraphColumnID = paragraphColumn.ID;

            // This uses the same renumbering as insertToArticle. Positions become 0 to n-1 in list
            // order, changed neighbours store only their order position, and the new article gets
            // one full store.
            bool selfStored = false;
            int position = 0;
            articles.ForEach(x =>
            {
              if (x.OrderPosition != position)
              {
                x.OrderPosition = position;
                if (x.ID == article.ID)
                {
                  selfStored = true;
                  doStore(article);
                }
                else
                {
                  x.StoreOrderPosition();
                }
              }
              position++;
            });
            if (!selfStored) { doStore(article); }
          }
          return;

        case AddArticleDirection.Right:
        case AddArticleDirection.Left:
          {
            var column = addInformation.WebProject.ParagraphManager.GetParagraphColumnByID(addInformation.ContextID);
            var paragraph = column.Paragraph;
            var columns = column.Paragraph.Columns;
            // A paragraph with a single column holding more than one article is split first. The
            // articles the helper reports before and after the context article move into new
            // paragraphs, and then the new column is added.
            if (columns.Count == 1 && column.GetArticles(ArticleRetrieveActiveMode.WithTimeOutCheckOnly).Count > 1)
            {
              doSplitOneColumnArticlesIntoParagraphs(addInformation, paragraph);
            }
            doInsertToColumnLeftOrRight(article, addInformation, paragraph, columns);
          }
          return;

        default:
          throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
      }
    }

    /// <summary>
    /// Each non-empty group gets its own new paragraph with one new column. That paragraph is
    /// inserted before or after the original one in the page area's paragraph list, and the group's
    /// articles are reassigned to the new column and stored one by one.
    /// </summary>
    private static void doSplitOneColumnArticlesIntoParagraphs(AddArticleInformation addInformation, WebParagraph paragraph)
    {
      var childArticle = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextArticleID);
      var articlesBefore = new List<WebArticle>();
      var articlesAfter = new List<WebArticle>();
      WebArticleParagraphHelper.GetArticlesBeforeAndAfterInColumn(childArticle, ref articlesBefore, ref articlesAfter);
      if (articlesBefore.Count > 0)
      {
        var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);
        var newParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page };
        paragraphs.InsertBefore(paragraph, newParagraph);
        // The helper runs right after the insertion, while the new paragraph sits at its intended
        // index, and before the new column is stored.
        WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);
        var newParagraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = newParagraph };
        newParagraphColumn.Store();
        foreach (var item in articlesBefore)
        {
          item.ParagraphID = newParagraph.ID;
          item.ParagraphColumnID = newParagraphColumn.ID;
          item.Store();
        }
      }
      if (articlesAfter.Count > 0)
      {
        var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);
        var newParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page };
        paragraphs.InsertAfter(paragraph, newParagraph);
        WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);
        var newParagraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = newParagraph };
        newParagraphColumn.Store();
        foreach (var item in articlesAfter)
        {
          item.ParagraphID = newParagraph.ID;
          item.ParagraphColumnID = newParagraphColumn.ID;
          item.Store();
        }
      }
    }

    /// <summary>
    /// Creates a column in the given paragraph and places it right or left of the column with
    /// ContextID. It then renumbers all columns and stores the article in the new column.
    /// </summary>
    private static void doInsertToColumnLeftOrRight(WebArticle pageItem, AddArticleInformation addInformation, WebParagraph paragraph, List<WebParagraphColumn> columns)
    {
      var context = columns.First(x => x.ID == addInformation.ContextID);

      var newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph };
      if (context == null) { columns.Add(newColumn); }
      else
      {
        switch (addInformation.Direction)
        {
          case AddArticleDirection.Right:
            columns.InsertAfter(context, newColumn);
            break;
          case AddArticleDirection.Left:
            columns.InsertBefore(context, newColumn);
            break;
          default:
            throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
        }
      }

      // Column renumbering works like article renumbering. Existing columns whose position changed
      // store only their order position, and the new column gets one full store, either inside the
      // loop or after it.
      bool selfStored = false;
      int position = 0;
      columns.ForEach(x =>
      {
        if (x.OrderPosition != position)
        {
          x.OrderPosition = position;
          if (x.ID == newColumn.ID)
          {
            selfStored = true;
            newColumn.Store();
          }
          else
          {
            x.StoreOrderPosition(null);
          }
        }
        position++;
      });
      if (!selfStored) { newColumn.Store(); }

      pageItem.Paragraph = paragraph;
      pageItem.ParagraphColumn = newColumn;
      // The article is stored only after its new column has been stored and the columns
      // renumbered.
      doStore(pageItem);
    }

    /// <summary>
    /// Adds a new paragraph with one column to the page area and stores the article in that column.
    /// The paragraph goes before (Top) or after (Bottom) the paragraph with ContextID, or is
    /// appended when no such paragraph exists.
    /// </summary>
    private static void insertToParagraph(WebArticle pageItem, AddArticleInformation addInformation)
    {
      var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);

      // An area with no paragraphs throws before anything is created. The page ID, area name and
      // context values are attached in Exception.Data for diagnosis.
      if (paragraphs.Count <= 0)
      {
        throw new Exception(string.Format("Keine Absätze für Seite '{0}' und Bereich '{1}' gefunden.", addInformation.Page.NameOrTitle, addInformation.AreaName))
        {
          Data =
          {
            ["Page ID"] = addInformation.Page.ID,
            ["Area name"] = addInformation.AreaName,
            ["Context article ID"] = addInformation.ContextArticleID,
            ["Context ID"] = addInformation.ContextID,
            ["Context"] = addInformation.Context
          }
        };
      }
      var context = paragraphs.FirstOrDefault(x => x.ID == addInformation.ContextID);
      var paragraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page };
      if (context == null)
      { paragraphs.Add(paragraph); }
      else
      {
        switch (addInformation.Direction)
        {
          case AddArticleDirection.Top:
            paragraphs.InsertBefore(context, paragraph);
            break;
          case AddArticleDirection.Bottom:
            paragraphs.InsertAfter(context, paragraph);
            break;
          default:
            throw new Exception(string.Format("Unexpected add direction '{0}' for paragraph addition.", addInformation.Direction));
        }
      }
      // The new column is created only after the helper has run on the list that now contains the
      // new paragraph.
      WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, paragraph);

      var paragraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph };
      paragraphColumn.Store();

      pageItem.Paragraph = paragraph;
      pageItem.ParagraphColumn = paragraphColumn;
      doStore(pageItem);
    }

    /// <summary>
    /// Ignores ContextID and Direction. It stores a new paragraph and a single column at
    /// OrderPosition 0 without renumbering other paragraphs, then stores the article there.
    /// </summary>
    private static void insertToArea(WebArticle pageItem, AddArticleInformation addInformation)
    {
      var paragraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page };
      // Each parent is stored before its child: the paragraph before its column, and the column
      // before the article.
      paragraph.Store();

      var paragraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph };
      paragraphColumn.Store();

      pageItem.Paragraph = paragraph;
      pageItem.ParagraphColumn = paragraphColumn;

      doStore(pageItem);
    }

    /// <summary>
    /// Every placement routine ends here. The article is stored first, then the project's
    /// inheritance propagation manager is told it changed.
    /// </summary>
    private static void doStore(WebArticle pageItem)
    {
      pageItem.Store();
      pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritanceArticleNotifyMode.Changed);
    }
  }
}
