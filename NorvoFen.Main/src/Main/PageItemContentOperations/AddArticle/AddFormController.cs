/*
 * Places an existing form asset onto a page area as a form article. The project's page item
 * manager builds the article from the form, and the article is positioned after the highest item
 * in the area. The article editor is then shown, and Insert runs only on OK. No style-permission
 * check is made on this path.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageItems.Articles;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
    internal sealed class AddFormController : AddDiscreteControllerBase
    {
        private readonly IWin32Window _owner;

        public AddFormController(
            ThreadPoolManager threadPoolManager,
            IWin32Window owner)
            : base(threadPoolManager)
        {
            _owner = owner;
        }

        public WebPageItem InsertExistingForm(AddPageItemInformation addInformation, WebFormAsset formToInsert)
        {
            // The article is built by the page item manager from the page and the form asset; only
            // its position is set here.
            var article = addInformation.WebProject.PageItemManager.FactoryFormArticle(addInformation.Page, formToInsert);

            // ReSharper disable PossibleNullReferenceException
            int position = addInformation.WebProject.PageItemManager.GetHighestPageItemPosition(addInformation.Page, addInformation.AreaName) + 1;
            // ReSharper restore PossibleNullReferenceException

            article.OrderPosition = position;

            using (ArticleEditForm editor = new ArticleEditForm())
            {
                editor.Article = article;

                // Cancel or any other result returns null and leaves the article uninserted.
                if (editor.ShowDialog(_owner) == DialogResult.OK)
                {
                    editor.DecideAndStore(article);

                    Insert(article, addInformation, false);
                    return article;
                }
                return null;
            }
        }
    }
}
