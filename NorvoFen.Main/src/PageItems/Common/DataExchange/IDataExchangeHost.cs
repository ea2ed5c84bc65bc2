/*
 * Direction flag and host context for moving values between editor controls and an article: the
 * host offers the element value dictionary, project, page, article and its style, whether the
 * article is new, the headline text and a settable fonts-changed flag.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
  public enum DataExchangeDirection
  {
    FromControlToItem,
    ToControlFromItem
  }

  public interface IDataExchangeHost
  {
    StringObjectDictionary ElementValues { get; }
    WebProject Project { get; }
    WebPage Page { get; }
    WebArticle Article { get; }
    IArticleStyleLike ArticleStyle { get; }
    bool IsNew { get; }
    string HeadlineText { get; }
    bool FontsChanged { get; set; }
  }

}
