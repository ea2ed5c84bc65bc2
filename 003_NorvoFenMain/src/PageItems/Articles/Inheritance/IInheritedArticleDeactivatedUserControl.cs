using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;

namespace NorvoFen.Main.PageItems.Articles.Inheritance
{
  public interface IInheritedArticleDeactivatedUserControl
  {
    Control Self { get; }
    void Connect(WebPageItem pageItem);

    event EventHandler Unghost;
    event EventHandler EditOriginal;
  }
}
