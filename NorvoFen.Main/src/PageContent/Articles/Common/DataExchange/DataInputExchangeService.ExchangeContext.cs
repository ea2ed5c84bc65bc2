/*
 * Per-exchange state: whether controls are already initialised, and the host.
 */
namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    public class ExchangeContext
    {
        public bool ControlsInitialized { get; set; }
        public IDataExchangeHost Host { get; set; }
    }
}
