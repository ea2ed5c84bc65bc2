/*
 * Supplies data-exchange code with the element values dictionary, the page, and the page item
 * being exchanged.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange
{
	public interface IDataExchangeHost
	{
		StringObjectDictionary ElementValues { get; }

		WebPage Page { get; }

		WebPageItem PageItem { get; }
	}
}
