using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.PageItems.Common.DataExchange
{
  public enum DataExchangeDirection
  {
    FromControlToItem,
    ToControlFromItem
  }

  public interface IDataExchangeHost
  {
    StringObjectDictionary ElementValues { get; }
    WebPage Page { get; }
    WebPageItem PageItem { get; }
    string HeadlineText { get; }
  }

}
