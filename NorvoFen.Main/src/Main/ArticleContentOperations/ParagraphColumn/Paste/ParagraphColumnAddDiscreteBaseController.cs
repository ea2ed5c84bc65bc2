/*
 * Places pasted or moved columns into the page structure and stores them. Insert stamps each
 * column with the target area and page and then dispatches on the context: beside a column in its
 * row, at the top or bottom of a row, or into a new row in the area. The row branches renumber the
 * whole column list and store every column of the row, not only the new ones. Each store goes
 * through doStore, which also aligns the column's articles and reports them to inheritance
 * propagation as moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MoreLinq;

using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;



namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste
    {
    internal abstract class ParagraphColumnAddDiscreteBaseController
        {
    /// <summary>
    /// For the Area context the list must hold at least one column, because insertToArea takes the
    /// project from its first entry.
    /// </summary>
    protected static void Insert(IList<WebParagraphColumn> paragraphColumns, ParagraphColumnAddInformation addInformation)
            {
            paragraphColumns.ForEach(p =>
            {
            p.AreaName = addInformation.AreaName;
            p.Page = addInformation.Page;
            p.OrderPosition = 0;
            });

            switch (addInformation.Context)
                {
                case ArticleAddContext.Paragraph:
                    insertToParagraph(paragraphColumns, addInformation);
                    break;

                case ArticleAddContext.Column:
                    insertToParagraphColumn(paragraphColumns, addInformation);
                    break;

                case ArticleAddContext.Area:
                    insertToArea(paragraphColumns, addInformation);
                    break;

                default:
                    // Article and Container contexts are not valid for columns and end here.
                    throw new ArgumentOutOfRangeException("Context", addInformation.Context, "Kontext nicht zulässig.");
                }
            }



    private static void insertToParagraphColumn(IEnumerable<WebParagraphColumn> paragraphColumnsToInsert,
            ParagraphColumnAddInformation addInformation)
            {
            // ContextID names an existing column, and the row that holds it is the one the columns
            // join.
            var addToParagraphColumn = addInformation.WebProject.ParagraphColumnManager.GetParagraphColumnByID(
                addInformation.ContextID);

            var refParagraph = addToParagraphColumn.Paragraph;
            // Leaves out any column being inserted, so a column that already sits in this row is
            // not listed twice. For example, with columns A, B, C and B being moved, the list is
            // A, C before B is placed again.
            var paragraphColumnIter = refParagraph.Columns.Where(p => paragraphColumnsToInsert.All(i => p.ID != i.ID)).ToList();

            if (paragraphColumnIter.Count > 0)
                {
                var refParagraphColumn = paragraphColumnIter.FirstOrDefault(x => x.ID == addInformation.ContextID);

                // The anchor can itself be one of the inserted columns and so be missing from the
                // filtered list. In that case the columns are appended at the end.
                if (refParagraphColumn == null)
                    {
                    paragraphColumnIter.AddRange(paragraphColumnsToInsert);
                    }
                else
                    {
                    switch (addInformation.Direction)
                        {
                        case ArticleAddDirection.Right:
                            paragraphColumnIter.InsertAfter(refParagraphColumn, paragraphColumnsToInsert);
                            break;
                        case ArticleAddDirection.Left:
                            paragraphColumnIter.InsertBefore(refParagraphColumn, paragraphColumnsToInsert);
                            break;
                        default:
                            throw new ZpMainException(String.Format("Unexpected add direction '{0}' for paragraph column addition.",
                                addInformation.Direction));
                        }
                    }
                }
            else
                {
                // No other column remains in the row, for example when all of its columns are
                // being inserted. The IDs are attached for diagnosis.
                var ex=new ZpMainException("Keine Spalten für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '"
                    + addInformation.AreaName + "' gefunden.");

                ex.Data["Page ID"] = addInformation.Page.ID;
                ex.Data["Area name"] = addInformation.AreaName;
                ex.Data["Context ID"] = addInformation.ContextID;
                ex.Data["Context"] = addInformation.Context;
                ex.Data["Direction"] = addInformation.Direction;

                throw ex;
                }

            // Renumbers existing and new columns together before any of them is stored.
            WebArticleParagraphColumnHelper.EnsureParagraphColumnsOrderPositionForNewParagraphColumns(paragraphColumnIter);

            // Every column of the row is stored with the anchor column's container and row IDs,
            // which moves inserted columns into this row.
            paragraphColumnIter.ForEach(column =>
                {
                column.ContainerID = addToParagraphColumn.ContainerID;
                column.ParagraphID = addToParagraphColumn.ParagraphID;
                doStore(column);
                });
            }



    private static void insertToParagraph(IEnumerable<WebParagraphColumn> paragraphColumnsToInsert, ParagraphColumnAddInformation addInformation)
            {
            // Here ContextID names a row, not a column.
            var refParagraph = addInformation.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);

            if (refParagraph == null)
                {
                var ex = new ZpMainException(
                    String.Format("Keine Reihe mit ID '{0}' für Seite '{1}' und Bereich '{2}' gefunden.",
                        addInformation.ContextID, addInformation.Page?.TitleOrName, addInformation.AreaName));

                ex.Data["Page ID"] = addInformation.Page?.ID;
                ex.Data["Area name"] = addInformation.AreaName;
                ex.Data["Context ID"] = addInformation.ContextID;
                ex.Data["Context"] = addInformation.Context;
                ex.Data["Direction"] = addInformation.Direction;

                throw ex;
                }

            var columns = refParagraph.Columns;

            // Only Top and Bottom are valid. They put the new columns before the first or after
            // the last existing column, and Left or Right throw.
            if (columns.Count > 0)
                {
                switch (addInformation.Direction)
                    {
                    case ArticleAddDirection.Top:
                        columns.InsertBefore(columns.First(), paragraphColumnsToInsert);
                        break;

                    case ArticleAddDirection.Bottom:
                        columns.InsertAfter(columns.Last(), paragraphColumnsToInsert);
                        break;

                    default:
                        throw new ZpMainException(String.Format("Unexpected add direction '{0}' for paragraphColumn addition.",
                            addInformation.Direction));
                    }
                }
            else
                {
                // A row without columns takes the new ones in their given order.
                columns.AddRange(paragraphColumnsToInsert);
                }

            WebArticleParagraphColumnHelper.EnsureParagraphColumnsOrderPositionForNewParagraphColumns(columns);

            // All columns take the row's area, page, container and ID, so inserted columns coming
            // from elsewhere follow the row.
            columns.ForEach(column =>
            {
            column.AreaName = refParagraph.AreaName;
            column.PageID = refParagraph.PageID;
            column.ContainerID = refParagraph.ContainerID;
            column.ParagraphID = refParagraph.ID;

            doStore(column);
            });
            }



    /// <summary>
    /// Builds a new row for the columns. Neither existing rows nor the columns are renumbered, so
    /// the columns keep the position 0 that Insert gave them.
    /// </summary>
    private static void insertToArea(IList<WebParagraphColumn> paragraphColumns, ParagraphColumnAddInformation addInformation)
            {
            var para = new WebParagraph(paragraphColumns.First().WebProject)
            {
            AreaName = addInformation.AreaName,
            PageID = addInformation.Page.ID
            };

            // A container given in the add information is reused. Without one, a new container is
            // created and stored first, so its ID exists before the row refers to it.
            if (para.ContainerID <= 0)
                {
                if (addInformation.Container != null)
                    {
                    para.ContainerID = addInformation.Container.ID;
                    }
                else
                    {
                    var container = new WebContainer(paragraphColumns.First().WebProject)
                    {
                    AreaName = addInformation.AreaName,
                    PageID = addInformation.Page.ID
                    };

                    container.Store();
                    para.ContainerID = container.ID;
                    }
                }

            // Stored before the columns copy its ID.
            para.Store();
            paragraphColumns.ForEach(p =>
            {
            p.ParagraphID = para.ID;
            p.ContainerID = para.ContainerID;
            });

            paragraphColumns.ForEach(doStore);
            }



    /// <summary>
    /// Stores the column first, then aligns its articles to the column's values.
    /// </summary>
    private static void doStore(WebParagraphColumn paragraphColumn)
            {
            paragraphColumn.Store();

            ensureAreasSet(paragraphColumn);

            // After their area data is set, each article is checked against its item template's
            // page extension and reported to inheritance propagation as moved.
            paragraphColumn.GetArticles().ForEach(article =>
            {
            WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);

            paragraphColumn.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.Move);
            });
            }



    private static void ensureAreasSet(WebParagraphColumn paragraphColumn)
            {
            // paragraph is already saved, we only need to ensure the values within the articles to avoid pasting
            // mix-ups when we are copying area and paragraphs at once

            paragraphColumn.GetArticles()?.ForEach(a =>
            {
            // Only articles whose area, page or container differ are rewritten and stored. Their
            // row and column IDs are left alone here.
            if (a.AreaName != paragraphColumn.AreaName || a.PageID != paragraphColumn.PageID ||
                a.ContainerID != paragraphColumn.ContainerID)
                {
                a.AreaName = paragraphColumn.AreaName;
                a.PageID = paragraphColumn.PageID;
                a.ContainerID = paragraphColumn.ContainerID;

                a.Store();
                }
            });
            }
        }
    }
