/*
 * Builds the insertion context for a new paragraph from the current selection in an area article
 * list. The paragraph paste controller uses it to place pasted paragraphs. It follows the article
 * builder's order of checks but anchors most item kinds to a paragraph. When the selected item is
 * of no known kind, it falls back to an area-level context instead of throwing.
 */
#region

using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Delete;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph
{
    internal static class AreaListAddParagraphController
    {
        #region Methods

        #region Internal methods

        /// <summary>
        /// Starts from the area name, the page selected in the main window's page tree and an empty
        /// parameter dictionary. It then sets context, direction, context ID and parent objects
        /// from the selected item. Every item-based branch except the container one uses the
        /// Paragraph context, and all of them insert at the bottom.
        /// </summary>
        internal static ParagraphAddInformation CreateAddInformation(AreaArticleListUserControl list)
        {
            MainForm mainForm = (MainForm)
                                MainHost.Instance.ApplicationContext.MainForm;

            ParagraphAddInformation addInformation = new ParagraphAddInformation
                                                     {
                                                         AreaName      = list.AreaInfo.Name,
                                                         Page          = mainForm.PageTreeControl.TreeView.SelectedPage,
                                                         RawParameters = new CommonInterfaces.StringStringDictionary()
                                                     };

            if (list.ListViewControl.HasItems)
            {
                // If nothing is selected, the first item is selected, so building the context
                // changes the list's visible selection.
                if (!(list.ListViewControl.SelectedItemCount > 0))
                {
                    list.ListViewControl.SelectFirstItem();
                }

                WebArticle article = list.ListViewControl.SelectedItem.AsArticle();

                // An article anchors to its paragraph. ContextID is the article's ParagraphID, not
                // the article ID, so the Bottom direction is relative to the paragraph that holds
                // the article.
                if (article != null)
                {
                    addInformation.Context   = ArticleAddContext.Paragraph;
                    addInformation.Direction = ArticleAddDirection.Bottom;
                    addInformation.ContextID = article.ParagraphID;
                    addInformation.Paragraph = article.Paragraph;
                    addInformation.Container = article.Container;
                    addInformation.Column    = article.ParagraphColumn;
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
                            addInformation.Paragraph    = paragraph;
                            addInformation.Container    = paragraph.Container;
                        }
                        else
                        {
                            // A selected column also anchors to its paragraph. If the column has
                            // no paragraph, ContextID becomes 0 while the context stays Paragraph.
                            WebParagraphColumn column = list.ListViewControl.SelectedItem.AsColumn();

                            if (column != null)
                            {
                                addInformation.Context      = ArticleAddContext.Paragraph;
                                addInformation.Direction    = ArticleAddDirection.Bottom;
                                addInformation.ContextID    = column.Paragraph?.ID ?? 0;
                                addInformation.Paragraph    = column.Paragraph;
                                addInformation.Container    = column.Container;
                                addInformation.Column       = column;
                            }
                            else
                            {
                                // An item of no known kind is treated like an empty list: an
                                // area-level context with direction None and context ID 0.
                                addInformation.Context      = ArticleAddContext.Area;
                                addInformation.Direction    = ArticleAddDirection.None;
                                addInformation.ContextID    = 0;
                            }
                        }
                    }
                }
            }
            else
            {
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
