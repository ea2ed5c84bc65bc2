/*
 * Carries no data; exchange implementations return it and callers discard it.
 */
namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    public class ExchangeResult
    {
    }
}
