/*
 * Carries a controls-initialized flag and a data-exchange host, both settable.
 */
namespace NorvoFen.Main.UI.PageItems.Common.DataExchange
{
	public class ExchangeContext
	{
		public bool ControlsInitialized { get; set; }
		public IDataExchangeHost Host { get; set; }
	}
}
