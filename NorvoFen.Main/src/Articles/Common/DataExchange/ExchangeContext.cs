/*
 * State handed to each field exchange: host and initialization flag.
 */
namespace NorvoFen.Main.Articles.Common.DataExchange
{
    public class ExchangeContext
    {
        public bool ControlsInitialized { get; set; }

        public IDataExchangeHost Host { get; set; }
    }
}
