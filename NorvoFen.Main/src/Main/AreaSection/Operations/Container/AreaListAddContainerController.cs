/*
 * Builds the ContainerAddInformation that tells a paste where new content goes in an area list. It
 * takes the area name, the page selected in the main form's page tree and an anchor from the
 * list's current selection. AreaListPasteContainerController calls it before pasting.
 */
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Paste;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.AreaSection.Operations.Container
{
    internal sealed class AreaListAddContainerController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListAddContainerController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Page, AreaName and an empty RawParameters are always set, and every branch below assigns
        /// Context, Direction and ContextID.
        /// </summary>
        internal static ContainerAddInformation CreateAddInformation(AreaArticleListUserControl list)
        {
            // The page comes from the main window's page tree rather than from the list; the
            // explicit cast throws InvalidCastException if the main form is not a
            // MainWindow.Core.MainForm.
            var pt = (MainWindow.Core.MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;

            var info = new ContainerAddInformation
            {
                AreaName = list.AreaInfo.Name,
                Page = pt.PageTreeControl.TreeView.SelectedPage,
                RawParameters = new CommonInterfaces.StringStringDictionary()
            };

            // An empty list goes to the final else: the Area context, no direction and ContextID
            // 0.
            if (list.ListViewControl.HasItems)
            {
                // With nothing selected, the first item is selected so that it becomes the anchor
                // below.
                if (list.ListViewControl.SelectedItemCount <= 0)
                    list.ListViewControl.SelectFirstItem();

                // The selected item is tried as an article, container, paragraph and column, in
                // that order. The first non-null conversion sets the context, and each matched
                // case inserts at the Bottom.
                RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle article = list.ListViewControl.SelectedItem.AsArticle();

                if (article != null)
                {
                    info.Context = ArticleAddContext.Paragraph;
                    info.Direction = ArticleAddDirection.Bottom;
                    // For an article the context is its paragraph, so ContextID holds the
                    // paragraph's ID, not the article's.
                    info.ContextID = article.ParagraphID;
                    info.Paragraph = article.Paragraph;
                    info.Container = article.Container;
                    info.Column = article.ParagraphColumn;
                }
                else
                {
                    RuntimeBusinessLogic.Webbing.PageContent.Containers.WebContainer container =
                        list.ListViewControl.SelectedItem.AsContainer();

                    if (container != null)
                    {
                        info.Context = ArticleAddContext.Container;
                        info.Direction = ArticleAddDirection.Bottom;
                        info.ContextID = container.ID;
                        info.Container = container;
                    }
                    else
                    {
                        RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.WebParagraph paragraph =
                            list.ListViewControl.SelectedItem.AsParagraph();

                        if (paragraph != null)
                        {
                            info.Context = ArticleAddContext.Paragraph;
                            info.Direction = ArticleAddDirection.Bottom;
                            info.ContextID = paragraph.ID;
                            info.Paragraph = paragraph;
                            info.Container = paragraph.Container;
                        }
                        else
                        {
                            WebParagraphColumn column = list.ListViewControl.SelectedItem.AsColumn();
                            if (column != null)
                            {
                                info.Context = ArticleAddContext.Paragraph;
                                info.Direction = ArticleAddDirection.Bottom;
                                // A column with no paragraph keeps the Paragraph context but gets
                                // ContextID 0 and a null Paragraph.
                                info.ContextID = column.Paragraph?.ID ?? 0;
                                info.Paragraph = column.Paragraph;
                                info.Container = column.Container;
                                info.Column = column;
                            }
                            else
                            {
                                // An item that converts to none of the four kinds is handled like
                                // an empty list.
                                info.Context = ArticleAddContext.Area;
                                info.Direction = ArticleAddDirection.None;
                                info.ContextID = 0;
                            }

                        }
                    }
                }
            }
            else
            {
                info.Context = ArticleAddContext.Area;
                info.Direction = ArticleAddDirection.None;
                info.ContextID = 0;
            }

            return info;
        }
    }
}
