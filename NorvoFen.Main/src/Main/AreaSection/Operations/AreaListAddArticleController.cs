/*
 * Adds an article to the area shown by the owning list. CreateAddInformation builds the request
 * from the area name and the page selected in the main form's page tree, and it picks the insert
 * position by whether the list has rows. AddArticle passes that request to ArticleAddController
 * and refills the list only when articles come back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListAddArticleController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListAddArticleController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void AddArticle()
        {
            var addInformation = CreateAddInformation(_owner);
            // The null-conditional gives null when AddArticle returns null, so a null result and
            // an empty result both skip the refill.
            var result = new ArticleAddController(_owner).AddArticle(addInformation)?.ToArray();

            if (result != null && result.Any())
            {
                _owner.Refill();
            }
        }

        internal static ArticleAddInformation CreateAddInformation(AreaArticleListUserControl list)
        {
            // This reads the page tree from the application's main form, so the cast assumes that
            // form is a MainForm.
            var mainForm = ((MainForm)MainHost.Instance.ApplicationContext.MainForm);

            var addInformation = new ArticleAddInformation
            {
                AreaName = list.AreaInfo.Name,
                Page = mainForm.PageTreeControl.TreeView.SelectedPage,
                IgnoreMarked = false,
                RawParameters = new CommonInterfaces.StringStringDictionary()
            };

            if (list.ListViewControl.Items.Count <= 0)
            {
                // Fall 1: noch kein Artikel im Bereich
                addInformation.Context = ArticleAddContext.Area;
                addInformation.Direction = ArticleAddDirection.None;
                addInformation.ContextID = 0;
            }
            else
            {
                // Fall 2: Bereich enthält mind. einen Artikel
                addInformation.Context = ArticleAddContext.Paragraph;
                addInformation.Direction = ArticleAddDirection.Bottom;
                addInformation.ContextID = getParagraphID(list);
            }

            return addInformation;
        }

        private static Int32 getParagraphID(AreaArticleListUserControl list)
        {
            // The first selected row wins, and with no selection the last row is used; in a
            // three-row list with nothing selected that is Items[2]. Only the non-empty branch
            // calls this, so the index is valid.
            var item = list.ListViewControl.SelectedItems.Count > 0
                           ? list.ListViewControl.SelectedItems[0]
                           : list.ListViewControl.Items[list.ListViewControl.Items.Count - 1];
            var article = (WebArticle)item.Tag;
            return article.ParagraphID;
        }
    }
}
