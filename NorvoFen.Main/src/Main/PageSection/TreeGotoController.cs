/*
 * Moves the main window's page tree to a page and, on request, queues one of its articles for
 * editing. The page comes from the caller or, when only an article ID is given, from that
 * article's own page. The tree selection always happens first so that the navigation list records
 * it, and the edit is queued afterwards on the main form's idle queue instead of running at once.
 */
using System;

using EltaTor.Logging;
using ZetaLongPaths;

using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.Previewing.Operations.Article;
using NorvoFen.Main.Tools.Idle;

namespace NorvoFen.Main.Main.PageSection
{
    #region TreeGotoController 

    /// <summary>
    /// Use this controller to Goto specific page or article.
    /// </summary>
    internal static class TreeGotoController
    {
        public static void Goto(
            int pageID,
            int articleID = 0,
            bool showLocusEffect = true,
            bool editArticle = false)
        {
            // At least one of the two IDs must be set; passing neither is rejected before any
            // lookup is done.
            if (pageID == 0 && articleID == 0)
            {
                throw new ArgumentException();
            }

            MainForm mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

            WebProject webProject = MainHost.Instance.WebProject;
            WebArticle webArticle = webProject.ArticleManager.GetArticleByID(articleID);

            if (webArticle != null)
            {
                // An explicit page ID wins over the article's own page, and the article only
                // supplies one when the caller passed zero; for example, Goto(0, 42) selects the
                // page that article 42 belongs to.
                if (pageID == 0)
                {
                    pageID = webArticle.PageID;
                }
            }

            // Still zero here means the article ID did not resolve to an article, so there is no
            // page to select.
            if (pageID == 0)
            {
                throw new ArgumentException();
            }

            // select page in tree view (this will handle only repositionings and the navigation list)
            mainForm.PageTreeControl.TreeView.SelectPage(
                new PageSelectInformation
                {
                    PageID = pageID,
                    ShowLocusEffect = showLocusEffect,
                    Source = PageSelectSource.Dialog
                });

            // Without editArticle, a nonzero article ID only serves to find the page.
            if (articleID != 0)
            {
                if (editArticle)
                {
                    // EnsureArticleIDInPreview does not seem to work reliably at the time this method is called (maybe the tree is still loading),
                    // so just queue it (we need the page selection to be pushed into the nav-list, though, so that's why we call Goto above)
                    ((IIdleQueueProcessor)mainForm).Enqueue(() => new PreviewArticleEditController(mainForm).EditArticle(articleID, 0));
                }
            }
        }
    }

    #endregion
}
