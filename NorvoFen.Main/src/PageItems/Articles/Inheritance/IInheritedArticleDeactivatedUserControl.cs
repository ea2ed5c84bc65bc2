/*
 * Control shown for a deactivated inherited article: Connect binds it to the article, and its
 * events request unghosting or editing the original.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
  public interface IInheritedArticleDeactivatedUserControl
  {
    Control Self { get; }
    void Connect(WebArticle pageItem);

    event EventHandler Unghost;
    event EventHandler EditOriginal;
  }
}
