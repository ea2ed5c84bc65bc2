/*
 * Pastes an article into the area list by handing the shared paste logic add information built
 * from the owning list control, then reloads the list when the paste reports success.
 */
using NorvoFen.Main.Main.ArticleContentOperations.ArticlePaste;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ProjectSection.Operations.Common;
using NorvoFen.RuntimeBusinessLogic.Common;
using NorvoFen.RuntimeBusinessLogic.Functions.ClipboardActions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListPasteArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListPasteArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void PasteArticle()
        {
            var pasteCommand = new ArticlePasteController(_owner);
            // The list is reloaded only on a true result; otherwise it is left as it is shown.
            if (pasteCommand.PasteArticle(AreaListAddArticleController.CreateAddInformation(_owner)))
            {
                _owner.Refill();
            }
        }
    }
}
