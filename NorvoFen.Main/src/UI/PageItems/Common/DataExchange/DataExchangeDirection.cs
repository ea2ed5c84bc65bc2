/*
 * Direction of data transfer between a control and its page item.
 */
namespace NorvoFen.Main.UI.PageItems.Common.DataExchange
{
	public enum DataExchangeDirection
	{
		FromControlToItem,
		ToControlFromItem,
	}
}
