/*
 * Turns the string parameters of an add-article request from the preview into an
 * ArticleAddInformation, then carries out plain or inherited article adds. Parse is static and
 * needs no instance, but it reads the page currently selected in the main window's page tree.
 * AddArticle and AddInheritedArticle both hand the work to ArticleAddController, built around the
 * same owner. When a new article comes back, they ask the command routing engine to rebuild the
 * current page's preview with that article and then refresh the owner's UI. When nothing comes
 * back, neither the preview nor the UI is touched.
 */
using System.Linq;
using EltaTor.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Data;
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
using SolsaRel.Common.General;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticleAddController
    {
        /// <summary>
        /// UI-update target; it is passed on to ArticleAddController and refreshed with
        /// PerformUpdateUI after a successful add.
        /// </summary>
        private readonly IUpdateUI _owner;
        
        public PreviewArticleAddController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region Parse

        /// <summary>
        /// Reads the keys AreaName, Context, ID, Direction, ArticleStyle, ColumnInlineCss,
        /// ColumnCssClass and ArticleID, and keeps the whole dictionary in RawParameters so later
        /// steps can parse it again in their own way.
        /// </summary>
        public static ArticleAddInformation Parse(NorvoFen.CommonInterfaces.StringStringDictionary parameters)
        {
            // The explicit cast throws InvalidCastException if the application's main form is not
            // a MainForm. The target page comes from the tree selection, not from the parameters,
            // so Parse depends on what is selected at call time.
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            var artAddInf = new ArticleAddInformation
            {
                    Page = mainForm.PageTreeControl.TreeView.SelectedPage,
                    AreaName = parameters["AreaName"],
                    Context = parameters["Context"].ToEnum(ArticleAddContext.Article),
                    ContextID = parameters["ID"].ToInt32(),
                    Direction = parameters["Direction"].ToEnum(ArticleAddDirection.Bottom),
                    ArticleStyleName = parameters["ArticleStyle"].TrimIntelligent(),
                    ColumnInlineCss = parameters["ColumnInlineCss"].TrimIntelligent(),
                    ColumnCssClass = parameters["ColumnCssClass"].TrimIntelligent(),
                    IgnoreMarked = true,
                    RawParameters = parameters
            };
            // ContextArticleID is chosen here. A positive ArticleID always wins; for example, if
            // ArticleID converts to 5, ContextArticleID becomes 5 whatever the context is.
            // Otherwise it is filled only when the context is Article; if ArticleID is 0 and ID is
            // 17, it becomes 17. In any other context it keeps the value ArticleAddInformation
            // starts with.
            int articleID = parameters["ArticleID"].ToInt32();
            if (articleID > 0)
            {
                artAddInf.ContextArticleID = articleID;
            }
            else if (artAddInf.Context == ArticleAddContext.Article)
            {
                artAddInf.ContextArticleID = artAddInf.ContextID;
            }
            return artAddInf;
        }

        #endregion

        #region AddArticle

        /// <summary>
        /// ToArray materialises the result once, so Any and First do not enumerate it twice; the
        /// null-conditional turns a null result into a null array, which the check below then
        /// skips. When several articles are added, only the first is passed to the preview.
        /// </summary>
        public void AddArticle(ArticleAddInformation addInformation)
        {
            // Einen neuen Artikel holen.
            var newArticles = new ArticleAddController(_owner).AddArticle(addInformation)?.ToArray();
            if ((newArticles != null) && newArticles.Any())
            {
                // Weisen die Vorschau an, den neuen Artikel anzuzeigen:
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", newArticles.First()));
                // The UI is refreshed only after the rebuild command has been issued, so UI state
                // is updated after the preview has been told about the new article.
                _owner.PerformUpdateUI();
            }
        }

        #region AddInheritedArticle

        /// <summary>
        /// Same flow as AddArticle, but ArticleAddController returns a single inherited article, or
        /// null when nothing was added.
        /// </summary>
        public void AddInheritedArticle(ArticleAddInformation addInformation)
        {
            // Einen neuen Artikel holen.
            var newArticle = new ArticleAddController(_owner).AddInheritedArticle(addInformation);
            if (newArticle != null)
            {
                // Weisen die Vorschau an, den neuen Artikel anzuzeigen:
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", newArticle));
                _owner.PerformUpdateUI();
            }
        }

        #endregion

        #endregion
    }
}
