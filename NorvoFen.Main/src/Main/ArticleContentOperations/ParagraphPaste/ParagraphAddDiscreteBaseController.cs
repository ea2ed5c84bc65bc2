/*
 * Places added or pasted paragraphs into a page area and persists them. Insert stamps area, page
 * and order position 0 on each paragraph. It then slots them into the area's existing order
 * relative to a context paragraph, or just stores them for an area context. Storing a paragraph
 * pushes its area and page down to its columns and their articles.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphPaste
{
    using System;
    using global::NorvoFen.RuntimeBase.Collections;
    using global::NorvoFen.RuntimeBase.Model;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
    using System.Collections.Generic;
    using global::NorvoFen.Main.Main.ArticleContentOperations.Base;
    using MoreLinq;
    using System.Linq;
    using global::NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;

    internal abstract class ParagraphAddDiscreteBaseController
    {
        #region statische Methoden

        /// <summary>
        /// Context must be Paragraph or Area. Any other value throws ArgumentOutOfRangeException,
        /// after the paragraphs have already received their new area, page and order position.
        /// </summary>
        protected static void Insert(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation)
        {
            paragraphs.ForEach(p=>
            {
                p.AreaName = addInformation.AreaName;
                p.Page = addInformation.Page;
                p.OrderPosition = 0;
            });
            
            switch (addInformation.Context)
            {
                case ArticleAddContext.Paragraph:
                    insertToParagraph(paragraphs, addInformation);
                    break;
                case ArticleAddContext.Area:
                    insertToArea(paragraphs, addInformation);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Context", addInformation.Context, "Kontext nicht zulässig.");
            }
        }

        private static void insertToParagraph(IEnumerable<WebParagraph> paragraphsToInsert, ParagraphAddInformation addInformation)
        {
            // Existing paragraphs of the area are loaded without the ones being inserted, so a
            // paragraph already in this area is not listed twice. Example: area [A, X, B] with X
            // inserted after B filters to [A, B] and yields [A, B, X].
            var paragraphs = addInformation.WebProject.ParagraphManager
                .GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName)
                .Where(p =>paragraphsToInsert.All(i=>p.ID != i.ID))
                .ToList();
            
            // An empty remainder throws, with the page ID, area, context ID and context attached
            // in Data. This happens, for example, when the area held only the paragraphs being
            // inserted.
            if (paragraphs.Count <= 0)
            {
                var ex = new Exception(string.Format("Keine Reihen für Seite '{0}' und Bereich '{1}' gefunden.", addInformation.Page.NameOrTitle, addInformation.AreaName));
                ex.Data["Page ID"] = addInformation.Page.ID;
                ex.Data["Area name"] = addInformation.AreaName;
                ex.Data["Context ID"] = addInformation.ContextID;
                ex.Data["Context"] = addInformation.Context;
                throw ex;
            }

            var par = paragraphs.FirstOrDefault(x => x.ID == addInformation.ContextID);
            // A context ID that is missing from the remaining paragraphs appends the new ones at
            // the end. Otherwise Top places them before the context paragraph and Bottom after it,
            // and any other direction throws.
            if (par == null)
            {
                paragraphs.AddRange(paragraphsToInsert);
            }
            else
            {
                switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Top:
                        paragraphs.InsertBefore(par, paragraphsToInsert);
                        break;
                    case ArticleAddDirection.Bottom:
                        paragraphs.InsertAfter(par, paragraphsToInsert);
                        break;
                    default:
                        throw new Exception(string.Format("Unexpected add direction '{0}' for paragraph addition.", addInformation.Direction));
                }
            }

            // We... must fix all, no the added... we don't know which ones, let's update them all:
            WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(paragraphs, paragraphs);

            // Every paragraph of the area is stored, not only the inserted ones, because all of
            // them may have received new order positions.
            paragraphs.ForEach(doStore);
        }

        private static void insertToArea(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation)
        {
            // The area context loads no existing paragraphs, so order positions stay at the 0 set
            // by Insert.
            paragraphs.ForEach(p =>p.AreaName = addInformation.AreaName);
            paragraphs.ForEach(doStore);
        }

        /// <summary>
        /// The paragraph is stored first, and then its columns and articles are aligned to its area
        /// and page. Only after that is each article checked against its item template and reported
        /// to the inheritance propagation manager.
        /// </summary>
        private static void doStore(WebParagraph paragraph)
        {
            paragraph.Store();
            ensureAreasSet(paragraph);
            paragraph.GetArticles().ForEach(article =>
            {
                WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
                paragraph.WebProject.InheritancePropagationManager.NotifyArticleChanged(article);
            });
        }

        private static void ensureAreasSet(WebParagraph paragraph)
        {
            paragraph.Columns?.ForEach(col =>
            {
                // Columns and articles are stored only when their area or page differs. A null
                // column or article list is skipped.
                if (col.AreaName != paragraph.AreaName || col.PageID != paragraph.PageID)
                {
                    col.AreaName = paragraph.AreaName;
                    col.PageID = paragraph.PageID;
                    col.Store();
                }
                col.GetArticles()?.ForEach(a =>
                {
                    if (a.AreaName != col.AreaName || a.PageID != col.PageID)
                    {
                        a.AreaName = col.AreaName;
                        a.PageID = col.PageID;
                        a.Store();
                    }
                });
            });
        }
        #endregion
    }
}
