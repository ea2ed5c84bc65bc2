/*
 * Puts selected articles on the clipboard in one of two ways. The first is as an ID collection
 * through ProducerClipboard, followed by marking command state dirty. The second is as plain text
 * with one string per article built by WebHelper. Both methods return at once for an empty array,
 * and the array itself must not be null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Copy
{
  internal sealed class ArticleCopyController
  {
    #region private fields

    private readonly IUpdateUI _owner;

    #endregion private fields

    #region constructors and destructor

    public ArticleCopyController(IUpdateUI owner)
    {
      _owner = owner;
    }

    #endregion constructors and destructor

    #region public methods

    public void CopyArticles(WebArticle[] articles)
    {
      if (articles.Length <= 0)
        return;

      #region put object ids on clipboard

      ProducerClipboard.PutArticlesOnClipboard(articles.Select(s => s.ID).ToIntCollection(),
        true,
        null);

      #endregion put object ids on clipboard

      UICommandRoutingEngine.Current.NotifyStateDirty();
    }

    public void CopyArticleUrls(WebArticle[] articles)
    {
      if (articles.Length <= 0)
        return;

      #region put urls on clipboard

      var urls = articles.Select(WebHelper.BuildObjectIDString);

      // Each string is followed by a newline, so two articles give "a⏎b⏎"; TrimEnd then removes
      // the trailing newline, leaving "a⏎b".
      var urlString = urls.Aggregate(string.Empty,
        (current,
          url) => current + url + Environment.NewLine);

      urlString = urlString.TrimEnd();

      // Text is set only when something is left after trimming, so strings that were all
      // whitespace put nothing on the clipboard.
      if (!string.IsNullOrEmpty(urlString))
        System.Windows.Forms.Clipboard.SetText(urlString);

      #endregion put urls on clipboard
    }

    #endregion public methods
  }
}
