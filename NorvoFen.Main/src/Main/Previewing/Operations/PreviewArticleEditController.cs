/*
 * Opens the editor for one article that the preview names by ID and, after a confirmed edit,
 * rebuilds the current page's preview with that article and refreshes the owner's UI. The lookup
 * uses the shared CheckArticleExists, so an unknown ID throws before any editor is shown.
 * ArticleEditController returns a bool; when it is false, neither the preview nor the UI is
 * touched.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
using NorvoFen.RuntimeBusinessLogic.Rendering.Csv;
using NorvoFen.RuntimeBusinessLogic.Rendering.Plugins.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Zeta;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Pdf;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts.ResponsiveTable;
using NorvoFen.RuntimeBusinessLogic.Webbing.Mails.MailSending;
using NorvoFen.RuntimeBusinessLogic.Webbing.Members;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageCore;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using NorvoFen.RuntimeBusinessLogic.Webbing.Scripting;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticleEditController
    {
        private readonly IUpdateUI _owner;
        
        public PreviewArticleEditController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region EditArticle

        public void EditArticle(int articleID)
        {
            var webProject = MainHost.Instance.WebProject;
            var article = webProject.ArticleManager.GetArticleByID(articleID);
            PreviewArticleCutController.CheckArticleExists(articleID, article);

            // The edited article is handed to the rebuild command, so the preview is built with
            // that article rather than with no article argument.
            if (new ArticleEditController(_owner).EditArticle(article))
            {
                // Vorschau neu bauen.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", article));
                _owner.PerformUpdateUI();
            }
        }

        #endregion
    }
}
