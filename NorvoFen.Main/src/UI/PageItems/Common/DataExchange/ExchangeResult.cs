/*
 * Declares an empty class with no members.
 */
namespace NorvoFen.Main.UI.PageItems.Common.DataExchange
{
    public class ExchangeResult
    {

    }
}
