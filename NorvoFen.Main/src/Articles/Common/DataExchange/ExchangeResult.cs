/*
 * Returned by each exchange method; it carries no data.
 */
namespace NorvoFen.Main.Articles.Common.DataExchange
{
    public class ExchangeResult
    {
    }
}
