/*
 * Builds the insertion point for a new article from the current selection in an area article list,
 * passes it to the shared article add controller, and reselects the added articles once the list
 * is rebuilt. CreateAddInformation is static and internal so the article paste controller can
 * build the same context. Building the context can change the list selection, so it has to run
 * before the add call.
 */
#region

using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListAddArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListAddArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        /// <summary>
        /// Nothing is refilled when the add result or its article array is null or empty, so a
        /// cancelled or empty add leaves the list and its selection as they were.
        /// </summary>
        public void AddArticle()
        {
            ArticleAddInformation addInformation = CreateAddInformation(_owner);

            ArticleAddResult addInfo = new ArticleAddController(_owner).AddArticle(addInformation);

            if (addInfo?.Articles != null)
            {
                if (addInfo.Articles.Any())
                {
                    // The callback given to Refill receives the rebuilt tree. It selects every
                    // node whose entity matches an added article and focuses the first match in
                    // traversal order.
                    _owner.Refill(
                        treeList =>
                        {
                            List<TreeListNode>   nodesToSelect = new List<TreeListNode>();
                            TreeListNode         newFoc        = null;
                            var                  foundCount    = 0;

                            treeList.Traverse(
                                traverseInfo =>
                                    {
                                        AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;

                                        // A node matches only when both the runtime type of its
                                        // entity and its ID agree, so entities of different kinds
                                        // that share an ID are not confused.
                                        if (
                                            addInfo.Articles.Any(
                                                s => s.GetType() == item.Entity.Entity.GetType() &&
                                                     s.ID == item.Entity.ID))
                                        {
                                            nodesToSelect.Add(traverseInfo.Node);

                                            // For example, if two added articles are found at node
                                            // A and then node B, A becomes the focused node and
                                            // both nodes end up selected.
                                            if (foundCount == 0)
                                                newFoc = traverseInfo.Node;

                                            foundCount++;
                                        }

                                        // Once as many matches as added articles have been found
                                        // and a focus node exists, the traversal is told not to
                                        // descend into the current node's children. With two
                                        // articles this first applies at the second match.
                                        if (foundCount >= addInfo.Articles.Length && newFoc != null)
                                        {
                                            traverseInfo.TreeTraversalContinueType =
                                                ExtendedTreeTraversalContinueType.NoChildren;
                                        }
                                    });

                            // The old selection is cleared first, so afterwards only the added
                            // articles are selected.
                            treeList.Selection.Clear();
                            treeList.Selection.Add(nodesToSelect);
                            treeList.FocusedNode = newFoc;
                            newFoc.EnsureVisible();
                        },
                        true);
                }
            }
        }

        /// <summary>
        /// Fills an ArticleAddInformation with the area name, the page selected in the main
        /// window's page tree and an empty parameter dictionary. It then sets context, direction
        /// and context ID from the selected list item. Every item-based branch inserts at the
        /// bottom of the chosen context.
        /// </summary>
        internal static ArticleAddInformation CreateAddInformation(AreaArticleListUserControl list)
        {
            MainForm mainForm = (MainForm)
                                MainHost.Instance.ApplicationContext.MainForm;

            ArticleAddInformation addInformation = new ArticleAddInformation
                                                   {
                                                       AreaName      = list.AreaInfo.Name,
                                                       Page          = mainForm.PageTreeControl.TreeView.SelectedPage,
                                                       IgnoreMarked  = false,
                                                       RawParameters = new CommonInterfaces.StringStringDictionary()
                                                   };

            if (list.ListViewControl.HasItems)
            {
                // If the list has items but none is selected, the first item is selected. This
                // changes the visible selection before the add and gives the checks below an item
                // to inspect.
                if (!(list.ListViewControl.SelectedItemCount > 0))
                {
                    list.ListViewControl.SelectFirstItem();
                }

                // The item is tried as an article, then as a container, a paragraph and a column,
                // in that order. The first kind that converts decides the context and which parent
                // objects are copied in.
                WebArticle article = list.ListViewControl.SelectedItem.AsArticle();

                if (article != null)
                {
                    addInformation.Context      = ArticleAddContext.Article;
                    addInformation.Direction    = ArticleAddDirection.Bottom;
                    addInformation.ContextID    = article.ID;
                    addInformation.Paragraph    = article.Paragraph;
                    addInformation.Container    = article.Container;
                    addInformation.Column       = article.ParagraphColumn;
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
                            WebParagraphColumn column = list.ListViewControl.SelectedItem.AsColumn();

                            if (column != null)
                            {
                                addInformation.Context      = ArticleAddContext.Column;
                                addInformation.Direction    = ArticleAddDirection.Bottom;
                                addInformation.ContextID    = column.ID;
                                addInformation.Paragraph    = column.Paragraph;
                                addInformation.Container    = column.Container;
                                addInformation.Column       = column;
                            }
                            else
                            {
                                // An item that is none of the four kinds makes the whole add fail
                                // with an exception instead of falling back to the area.
                                throw new ArgumentOutOfRangeException();
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty list gives an area-level context with no direction and context ID 0,
                // and leaves paragraph, container and column unset.
                addInformation.Context      = ArticleAddContext.Area;
                addInformation.Direction    = ArticleAddDirection.None;
                addInformation.ContextID    = 0;
            }

            return addInformation;
        }

        #endregion
    }
}
