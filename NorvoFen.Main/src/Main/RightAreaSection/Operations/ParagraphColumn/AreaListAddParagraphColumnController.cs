/*
 * Builds the insertion context for a new paragraph column from the current selection in an area
 * article list. It follows the article builder's order of checks, but anchors articles to their
 * paragraph and places a new column to the right of a selected column. Like the article builder,
 * it throws when the selected item is of no known kind.
 */
#region

using System;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn
{
    internal static class AreaListAddParagraphColumnController
    {
        #region Methods

        #region Internal methods

        /// <summary>
        /// Starts from the area name, the page selected in the main window's page tree and an empty
        /// parameter dictionary. The first kind the item converts to (article, container,
        /// paragraph, then column) sets context, direction, context ID and parent objects.
        /// </summary>
        internal static ParagraphColumnAddInformation CreateAddInformation(AreaArticleListUserControl list)
        {
            MainForm mainForm = (MainForm)
                                MainHost.Instance.ApplicationContext.MainForm;

            ParagraphColumnAddInformation addInformation = new ParagraphColumnAddInformation
                                                  {
                                                      AreaName      = list.AreaInfo.Name,
                                                      Page          = mainForm.PageTreeControl.TreeView.SelectedPage,
                                                      RawParameters = new CommonInterfaces.StringStringDictionary()
                                                  };

            if (list.ListViewControl.HasItems)
            {
                // If items exist but none is selected, the first item is selected, so building the
                // context changes the list's selection.
                if (!(list.ListViewControl.SelectedItemCount > 0))
                {
                    list.ListViewControl.SelectFirstItem();
                }

                WebArticle article = list.ListViewControl.SelectedItem.AsArticle();

                // A selected article gives a Paragraph context keyed by the article's ParagraphID.
                // Its container and paragraph are copied, but no column is set.
                if (article != null)
                {
                    addInformation.Context      = ArticleAddContext.Paragraph;
                    addInformation.Direction    = ArticleAddDirection.Bottom;
                    addInformation.ContextID    = article.ParagraphID;
                    addInformation.Container    = article.Container;
                    addInformation.Paragraph    = article.Paragraph;
                }
                else
                {
                    WebContainer container = list.ListViewControl.SelectedItem.AsContainer();

                    if (container != null)
                    {
                        addInformation.Context      = ArticleAddContext.Container;
                        addInformation.Direction    = ArticleAddDirection.Bottom;
                        addInformation.ContextID    = container.ID;
                        addInformation.Container    = container;
                    }
                    else
                    {
                        WebParagraph paragraph = list.ListViewControl.SelectedItem.AsParagraph();

                        if (paragraph != null)
                        {
                            addInformation.Context      = ArticleAddContext.Paragraph;
                            addInformation.Direction    = ArticleAddDirection.Bottom;
                            addInformation.ContextID    = paragraph.ID;
                            addInformation.Container    = paragraph.Container;
                            addInformation.Paragraph    = paragraph;
                        }
                        else
                        {
                            WebParagraphColumn column = list.ListViewControl.SelectedItem.AsColumn();

                            // Only a selected column uses the Right direction, with that column's
                            // own ID as context ID. Every other item-based branch uses Bottom.
                            if (column != null)
                            {
                                addInformation.Context      = ArticleAddContext.Column;
                                addInformation.Direction    = ArticleAddDirection.Right;
                                addInformation.ContextID    = column.ID;
                                addInformation.Container    = column.Container;
                                addInformation.Paragraph    = column.Paragraph;
                                addInformation.Column    = column;
                            }
                            else
                            {
                                // An item that is none of the four kinds throws
                                // ArgumentOutOfRangeException, whereas the paragraph builder falls
                                // back to an area context.
                                throw new ArgumentOutOfRangeException();
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty list gives an area-level context with direction None and context ID 0.
                addInformation.Context      = ArticleAddContext.Area;
                addInformation.Direction    = ArticleAddDirection.None;
                addInformation.ContextID    = 0;
            }

            return addInformation;
        }

        #endregion

        #endregion
    }
}
