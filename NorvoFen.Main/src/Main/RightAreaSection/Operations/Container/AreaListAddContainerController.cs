/*
 * Builds the ContainerAddInformation that says where a new container goes in an area list, using
 * the page selected in the page tree and the item selected in the list. The static
 * CreateAddInformation does all the work and reads only the list passed to it; a controller
 * instance just keeps its owning list. The result carries the area name, the page, an empty
 * raw-parameter dictionary, and a context, direction and anchor ID chosen by the kind of item that
 * is selected.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Container
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListAddContainerController']/*" />
   internal sealed class AreaListAddContainerController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListAddContainerController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListAddContainerController']/Constructor[@name='Constructor_2']/*" />
      public AreaListAddContainerController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListAddContainerController']/Method[@name='CreateAddInformation']/*" />
      internal static ContainerAddInformation CreateAddInformation(AreaArticleListUserControl list)
      {
         // The cast throws InvalidCastException if the application's main form is not a MainForm;
         // its page tree supplies the page the new container belongs to.
         var form = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
         var currentPage = form.PageTreeControl.TreeView.SelectedPage;
         // RawParameters starts as an empty dictionary rather than null, and Context, Direction
         // and ContextID are filled in below on every path.
         var info = new ContainerAddInformation
         {
            AreaName = list.AreaInfo.Name,
            Page = currentPage,
            RawParameters = new CommonInterfaces.StringStringDictionary(),
         };

         // what is selected currently?
         if (list.ListViewControl.HasItems)
         {
            // When the list has items but none is selected, the first item is selected so that
            // SelectedItem below has a value; this also changes the selection the user sees.
            if (!(list.ListViewControl.SelectedItemCount > 0))
            {
               list.ListViewControl.SelectFirstItem();
            }

            // get the selected item and ask the item about the context of the selected item
            var item = list.ListViewControl.SelectedItem;
            // The item is tested as article, container, paragraph and column, in that order, and
            // the first non-null match decides the context; any other item falls back to the whole
            // area.
            var article = item.AsArticle();
            if (article != null)
            {
               // Der aktuell selektierte Artikel
               info.Context = ArticleAddContext.Paragraph;
               info.Direction = ArticleAddDirection.Bottom;
               // An article anchors the add to its paragraph: for an article whose ParagraphID is
               // 42 the result is Context Paragraph, Direction Bottom and ContextID 42, with the
               // article's paragraph, container and column copied along.
               info.ContextID = article.ParagraphID;
               info.Paragraph = article.Paragraph;
               info.Container = article.Container;
               info.Column = article.ParagraphColumn;
            }
            else
            {
               var container = item.AsContainer();
               if (container != null)
               {
                  // Der aktuell selektierte Container
                  info.Context = ArticleAddContext.Container;
                  info.Direction = ArticleAddDirection.Bottom;
                  info.ContextID = container.ID;
                  info.Container = container;
               }
               else
               {
                  var paragraph = item.AsParagraph();
                  if (paragraph != null)
                  {
                     // Der aktuell selektierte Absatz
                     info.Context = ArticleAddContext.Paragraph;
                     info.Direction = ArticleAddDirection.Bottom;
                     info.ContextID = paragraph.ID;
                     info.Paragraph = paragraph;
                     info.Container = paragraph.Container;
                  }
                  else
                  {
                     var column = item.AsColumn();
                     if (column != null)
                     {
                        // Die aktuell selektierte Spalte
                        info.Context = ArticleAddContext.Paragraph;
                        info.Direction = ArticleAddDirection.Bottom;
                        // A column without a paragraph gives ContextID 0, while Context stays
                        // Paragraph and Direction stays Bottom.
                        info.ContextID = column.Paragraph?.ID ?? 0;
                        info.Paragraph = column.Paragraph;
                        info.Container = column.Container;
                        info.Column = column;
                     }
                     else
                     {
                        // An item of no known kind is handled like an empty list: area context, no
                        // direction, ContextID 0.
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
            // Der List-View ist leer.
            info.Context = ArticleAddContext.Area;
            info.Direction = ArticleAddDirection.None;
            info.ContextID = 0;
         }

         return info;
      }
   }
}
