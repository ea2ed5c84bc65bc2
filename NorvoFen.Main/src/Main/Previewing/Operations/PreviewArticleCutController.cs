/*
 * Cuts a single article that the preview names by ID. The article is looked up in the current web
 * project. CheckArticleExists turns a missing article into an exception, so ArticleCutController
 * only ever receives a one-element array holding the found article. CheckArticleExists is internal
 * and static, and the delete and edit preview controllers call it too. This class neither rebuilds
 * the preview nor calls PerformUpdateUI; whatever happens after the cut is left to
 * ArticleCutController.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleCut;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.Main.Properties;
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
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticleCutController
    {
        private readonly IUpdateUI _owner;
        
        public PreviewArticleCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region CutArticle

        public void CutArticle(int articleID)
        {
            var webProject = MainHost.Instance.WebProject;
            var article = webProject.ArticleManager.GetArticleByID(articleID);
            // Must run before the cut. A lookup that finds nothing throws here and does not reach
            // ArticleCutController.
            CheckArticleExists(articleID, article);

            // Artikel ausschneiden.
            new ArticleCutController(_owner).CutArticles(new[] { article });
        }

        #region CheckArticleExists

        /// <summary>
        /// Throws a plain Exception whose message is the ArticleNotFound resource text formatted
        /// with the ID; callers see no special exception type. When EmptyHelper reports the article
        /// as present, it returns without effect.
        /// </summary>
        internal static void CheckArticleExists(int articleID, WebArticle article)
        {
            if (EmptyHelper.IsNullOrEmpty(article))
            {
                throw new Exception(string.Format(Resources.ArticleNotFound, articleID));
            }
        }

        #endregion

        #endregion
    }
}
