/*
 * Checks edit rights, then puts articles on the clipboard in cut mode and marks command state
 * dirty. All articles are taken to share the first one's project, and the page-level check uses
 * only the first article's page.
 */
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

#pragma warning disable 693

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Cut
{
  internal sealed class ArticleCutController
  {
    #region private fields

    private readonly IUpdateUI _owner;

    #endregion private fields

    #region constructors and destructor

    public ArticleCutController(IUpdateUI owner)
    {
      _owner = owner;
    }

    #endregion constructors and destructor

    #region public methods

    public void CutArticles(WebArticle[] articles)
    {
      if (articles.Length <= 0)
        return;

      var webProject = articles[0].WebProject;

      // Each check is a using with an empty body, so only the call and the disposal of its result
      // take effect; these run for every article before the clipboard is touched.
      using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, articles[0].Page))
      {}

      foreach (var article in articles)
      {
        using (webProject.AccessControlCentral.Check(AccessOperation.Edit, article))
        {}
      }
      #region put object ids on clipboard

      // The second argument is false here, where the copy controller passes true; that flag is the
      // only difference between the two clipboard calls.
      ProducerClipboard.PutArticlesOnClipboard(articles.Select(s => s.ID).ToIntCollection(),
        false,
        null);

      #endregion put object ids on clipboard

      UICommandRoutingEngine.Current.NotifyStateDirty();
    }

    #endregion public methods
  }
}
