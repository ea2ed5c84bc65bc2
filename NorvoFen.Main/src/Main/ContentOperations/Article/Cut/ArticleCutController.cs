namespace NorvoFen.Main.Main.ContentOperations.Article.Cut
{
    using System.Linq;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.Main.Clipboard;
    using NorvoFen.RuntimeBase.Collections;

    internal sealed class ArticleCutController
    {
        private readonly IUpdateUI _owner;
        public ArticleCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// An empty array returns at once; every block is assumed to belong to the same project as
        /// the first one.
        /// </summary>
        public void CutArticles(WebArticle[] articles)
        {
            if (articles.Length == 0)
            {
                return;
            }

            var webProject = articles[0].WebProject;

            // Erste Seite prüfen - und zwar für den EINEN Vorgang,
            // denn das könnte auch Datenbank-Ressourcen von anderen
            // Seiten öffnen

            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle,
                       articles[0].Page))
            {
                // Tue nichts... den Block benutzen wir...
            }

            // Each block is checked one by one, and a failing check stops the loop before the
            // clipboard is touched, so nothing is cut in part.
            foreach (WebArticle article in articles)
            {
                // Nun alle Artikel prüfen.
                using (webProject.AccessControlCentral.Check(AccessOperation.Edit, article))
                {
                    // Tue nichts... den Block benutzen wir...
                }
            }

            // Passing false, unlike the copy path's true, marks the clipboard entry as a cut
            // rather than a copy.
            ProducerClipboard.PutArticlesOnClipboard(
                articles.Select(s => s.ID).ToIntCollection(), false, null);

            UICommandRoutingEngine.Current.NotifyStateDirty();
        }
    }

}
