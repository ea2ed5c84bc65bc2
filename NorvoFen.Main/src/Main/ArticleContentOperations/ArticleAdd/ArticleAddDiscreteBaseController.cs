/*
 * Places a new article on a page in one of four ways: next to an existing article, into or beside
 * a column, as a new paragraph, or as the first paragraph of an area. InsertArticle sets the page
 * and area, then picks a placement routine from the context. Each routine links the article to an
 * existing or newly created paragraph and column, and renumbers OrderPosition in list order where
 * siblings exist. Every routine ends in doStore, which saves the article and then triggers the
 * page-extension check and inheritance notification. Adding to the left or right of the only
 * column of a paragraph that holds several articles first moves the articles before and after the
 * context article into new paragraphs.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  using NorvoFen.RuntimeBase.Collections;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;

  abstract class ArticleAddDiscreteBaseController
    {
      /// <summary>
      /// Page and area are assigned for every context before dispatch. An unknown context throws
      /// before anything is stored.
      /// </summary>
      protected static void InsertArticle(WebArticle article, ArticleAddInformation addInformation)
        {
            article.Page = addInformation.Page;
            article.AreaName = addInformation.AreaName;

            switch (addInformation.Context)
            {
                case ArticleAddContext.Article:
                    insertArticleToArticle(article, addInformation);
                    break;
                case ArticleAddContext.Column:
                    insertArticleToColumn(article, addInformation);
                    break;
                case ArticleAddContext.Paragraph:
                    insertArticleToParagraph(article, addInformation);
                    break;
                case ArticleAddContext.Area:
                    insertArticleToArea(article, addInformation);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Puts the article directly above or below a context article in that article's column. The
        /// article takes over the context article's paragraph and column IDs.
        /// </summary>
        private static void insertArticleToArticle(WebArticle article, ArticleAddInformation addInformation)
        {
            var webProject = addInformation.WebProject;
            WebArticle contextArticle = webProject.ArticleManager.GetArticleByID(addInformation.ContextID);
            // Inactive articles are included, so the renumbering below counts hidden articles as
            // well and keeps their slots.
            List<WebArticle> articlesInColumn = contextArticle.ParagraphColumn.GetArticles(ArticleActiveMode.UnactiveAndActive);

            var contextArticleInList = articlesInColumn.First(x=>x.ID == addInformation.ContextID);
            if (contextArticleInList == null)
            {
              articlesInColumn.Add(article);
            }
            else
            {
              switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Top:
                        articlesInColumn.InsertBefore(contextArticleInList, article);
                        break;
                    case ArticleAddDirection.Bottom:
                        articlesInColumn.InsertAfter(contextArticleInList, article);
                        break;
                    default:
                        // Left and Right are not valid beside an article. They throw before the
                        // list is changed and before anything is stored.
                        throw new Exception(string.Format("Unexpected add direction '{0}' for article addition.", addInformation.Direction));
                }
            }

            article.ParagraphID = contextArticle.ParagraphID;
            article.ParagraphColumnID = contextArticle.ParagraphColumnID;
            bool selfStored = false;

            // Positions are reassigned as 0, 1, 2… in list order, and only entries whose value
            // changes are written. Example: A(0), B(1), with N inserted before B, gives A, N, B. A
            // stays 0 and is not written, N gets 1, and B becomes 2 through StoreOrderPosition.
            // Only the new article gets a full doStore.
            int position = 0;
            articlesInColumn.ForEach(x =>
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

            // The new article is saved once even when its position already matched, since the loop
            // stores it only when the value changes.
            if (!selfStored)
            {
              doStore(article);
            }
        }

        /// <summary>
        /// Top and Bottom place the article inside the context column. Right and Left instead
        /// create a new column beside it in the same paragraph.
        /// </summary>
        private static void insertArticleToColumn(WebArticle article, ArticleAddInformation addInformation)
        {
          switch (addInformation.Direction)
          {
            case ArticleAddDirection.Top:
            case ArticleAddDirection.Bottom:
            {
              var webProject = addInformation.WebProject;
              var contextColumn = webProject.ParagraphManager.GetParagraphColumnByID(addInformation.ContextID);
              List<WebArticle> articlesInColumn = contextColumn.GetArticles(ArticleActiveMode.UnactiveAndActive);

              switch (addInformation.Direction)
              {
                case ArticleAddDirection.Top:
                {
                    // A ContextArticleID of zero or less matches the column's first article.
                    // Otherwise it matches the article with that ID, and the new article goes in
                    // front of the match.
                    articlesInColumn.InsertBefore(articlesInColumn.FirstOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
                  break;
                }
                case ArticleAddDirection.Bottom:
                {
                    // This mirrors Top: it takes the last article, or the one with the matching
                    // ID, and inserts after it.
                    articlesInColumn.InsertAfter(articlesInColumn.LastOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
                  break;
                }
                default:
                {
                  throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
                }
              }

              // The article's IDs come from the context column, not from a neighbouring article.
              article.ParagraphID = contextColumn.ParagraphID;
              article.ParagraphColumnID = contextColumn.ID;
              bool selfStored = false;

              int position = 0;
              // This uses the same renumbering as insertArticleToArticle: only changed positions
              // are written, and the new article is saved through doStore.
              articlesInColumn.ForEach(x =>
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

              if (!selfStored)
              {
                  doStore(article);
              }
              break;
            }

            case ArticleAddDirection.Right:
            case ArticleAddDirection.Left:
            {
              var webProject = addInformation.WebProject;
              var contextColumn = webProject.ParagraphManager.GetParagraphColumnByID(addInformation.ContextID);
              var paragraph = contextColumn.Paragraph;
              var columns = contextColumn.Paragraph.Columns;
              // A split happens only when the paragraph has exactly one column holding more than
              // one article. One column with a single article gets the new column added directly.
              if (columns.Count == 1)
              {
                var articles = contextColumn.GetArticles(ArticleActiveMode.UnactiveAndActive);
                if (articles.Count > 1)
                {
                  doSplitOneColumnArticlesIntoParagraphs(addInformation, paragraph);
                }
              }
              doInsertToColumnLeftOrRight(article, addInformation, paragraph, columns);
              break;
            }

            default:
            {
              throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
            }
          }
        }

      /// <summary>
      /// The articles above the context article in its column move into a new paragraph inserted
      /// before the current one. The articles below it move into a new paragraph inserted after it.
      /// Each new paragraph gets a single new column. The context article stays behind, so the new
      /// column added next sits beside it alone.
      /// </summary>
      private static void doSplitOneColumnArticlesIntoParagraphs(ArticleAddInformation addInformation, WebParagraph paragraph)
      {
        var articleManager = addInformation.WebProject.ArticleManager;
        
        WebArticle articleOfTheParagraph = articleManager.GetArticleByID(addInformation.ContextArticleID);
        var articlesBefore = new List<WebArticle>();
        var articlesAfter = new List<WebArticle>();
        WebArticleParagraphHelper.GetArticlesBeforeAndAfterInColumn(articleOfTheParagraph, ref articlesBefore, ref articlesAfter);

        if (articlesBefore.Count > 0)
        {
          // Absatz vor erstellen
          var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);
          // OrderPosition 0 is only an initial value. The paragraph's real place comes from its
          // position in the list, handled by EnsureParagraphsOrderPositionForNewParagraph.
          // EditingMode is copied from the first article that moves.
          var paragraphZero = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = articlesBefore.First().EditingMode };
          paragraphs.InsertBefore(paragraph, paragraphZero);
          WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, paragraphZero);

          // Spalte dazu erstellen
          var paragraphColumnZero = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraphZero, EditingMode = paragraphZero.EditingMode };
          // The column is stored before the loop below writes its ID into the moved articles.
          paragraphColumnZero.Store();

          foreach (var article in articlesBefore)
          {
            // erstes Content-Element im neuen Absatz schon vorhanden, bloß ordnen, also Absatz und Spalte IDs zuordnen
            article.ParagraphID = paragraphZero.ID;
            article.ParagraphColumnID = paragraphColumnZero.ID;
            // The moved articles keep their relative order and their own OrderPosition values.
            // Only their paragraph and column IDs change.
            article.Store();
          }
        }

        if (articlesAfter.Count > 0)
        {
          // Absatz nachher erstellen
          var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);
          // This mirrors the block above for the articles below the context article, with the new
          // paragraph inserted after the current one.
          var paragraphTwo = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = articlesAfter.First().EditingMode };
          paragraphs.InsertAfter(paragraph, paragraphTwo);
          WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, paragraphTwo);

          // Spalte dazu erstellen
          var paragraphColumnTwo = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraphTwo, EditingMode = paragraphTwo.EditingMode };
          paragraphColumnTwo.Store();

          foreach (var article in articlesAfter)
          {
            // erstes Content-Element im neuen Absatz schon vorhanden, bloß ordnen, also Absatz und Spalte IDs zuordnen
            article.ParagraphID = paragraphTwo.ID;
            article.ParagraphColumnID = paragraphColumnTwo.ID;
            article.Store();
          }
        }
      }

      /// <summary>
      /// Adds a new column left or right of the context column in the same paragraph and attaches
      /// the article to it. The columns are then renumbered with the same write-only-on-change rule
      /// used for articles.
      /// </summary>
      private static void doInsertToColumnLeftOrRight(WebArticle article, ArticleAddInformation addInformation, WebParagraph paragraph, List<WebParagraphColumn> columns)
        {
            WebParagraphColumn contextColumn = columns.First(x => x.ID == addInformation.ContextID);
            // The new column takes its EditingMode from the article. Inline CSS and the CSS class
            // are set only when non-empty, so an empty value keeps the column's default.
            var newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph, EditingMode = article.EditingMode };
            
            if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
            {
              newColumn.InlineCss = addInformation.ColumnInlineCss;
            }

            if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
            {
              newColumn.CssClass = addInformation.ColumnCssClass;
            }

            if (contextColumn == null)
            {
              columns.Add(newColumn);
            }
            else
            {
                switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Right:
                      columns.InsertAfter(contextColumn, newColumn);
                        break;
                    case ArticleAddDirection.Left:
                      columns.InsertBefore(contextColumn, newColumn);
                        break;
                    default:
                        throw new Exception(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
                }
            }

            // Example: C0(0), C1(1), with N added left of C1, gives C0, N, C1. C0 is untouched, N
            // gets 1 and is fully stored, and C1 becomes 2 through StoreOrderPosition.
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
                      x.StoreOrderPosition();
                    }
                }
                position++;
            });

            // The new column is stored even when its position already matched, so it exists before
            // the article references it.
            if (!selfStored)
            {
              newColumn.Store();
            }

            // The article is linked through the paragraph and column objects, not by copying IDs
            // as the top and bottom paths do.
            article.Paragraph = paragraph;
            article.ParagraphColumn = newColumn;
            doStore(article);
        }

        /// <summary>
        /// Creates a new paragraph above or below the context paragraph, with one new column that
        /// holds the article.
        /// </summary>
        private static void insertArticleToParagraph(WebArticle article, ArticleAddInformation addInformation)
        {
            var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);

            // An area with no paragraphs cannot supply a context paragraph. The exception carries
            // the page, area and context values in its Data for diagnosis.
            if (paragraphs.Count <= 0)
            {
                var ex = new Exception(string.Format("Keine Reihen für Seite '{0}' und Bereich '{1}' gefunden.", addInformation.Page.NameOrTitle, addInformation.AreaName));
                ex.Data["Page ID"] = addInformation.Page.ID;
                ex.Data["Area name"] = addInformation.AreaName;
                ex.Data["Context article ID"] = addInformation.ContextArticleID;
                ex.Data["Context ID"] = addInformation.ContextID;
                ex.Data["Context"] = addInformation.Context;
                throw ex;
            }

            WebParagraph contextParagraph = paragraphs.First(x => x.ID == addInformation.ContextID);
            var newParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = article.EditingMode };

            if (contextParagraph == null)
            {
                paragraphs.Add(newParagraph);
            }
            else
            {
                switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Top:
                        paragraphs.InsertBefore(contextParagraph, newParagraph);
                        break;
                    case ArticleAddDirection.Bottom:
                        paragraphs.InsertAfter(contextParagraph, newParagraph);
                        break;
                    default:
                        throw new Exception(string.Format("Unexpected add direction '{0}' for paragraph addition.", addInformation.Direction));
                }
            }

            // Paragraph positions are fixed after the new paragraph has its place in the list, and
            // before its column is created and stored.
            WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);

            var newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = newParagraph, EditingMode = article.EditingMode };

            if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
            {
              newColumn.InlineCss = addInformation.ColumnInlineCss;
            }

            if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
            {
              newColumn.CssClass = addInformation.ColumnCssClass;
            }
            newColumn.Store();

            article.Paragraph = newParagraph;
            article.ParagraphColumn = newColumn;
            doStore(article);
        }

        /// <summary>
        /// Starts an area with a paragraph and column, both at OrderPosition 0. The paragraph and
        /// column are stored directly, and no existing paragraphs of the area are looked up or
        /// renumbered here.
        /// </summary>
        private static void insertArticleToArea(WebArticle article, ArticleAddInformation addInformation)
        {
            var paragraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = article.EditingMode };
            paragraph.Store();

            var newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph, EditingMode = article.EditingMode };
            if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
            {
              newColumn.InlineCss = addInformation.ColumnInlineCss;
            }

            if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
            {
              newColumn.CssClass = addInformation.ColumnCssClass;
            }
            newColumn.Store();

            article.Paragraph = paragraph;
            article.ParagraphColumn = newColumn;
            doStore(article);
        }

        /// <summary>
        /// Shared final step for every placement path. The article is stored first, and only then
        /// are the page-extension check and the inheritance notification run on the saved article.
        /// </summary>
        private static void doStore(WebArticle article)
        {
            article.Store();
            WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
            article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article);
        }
    }
}
