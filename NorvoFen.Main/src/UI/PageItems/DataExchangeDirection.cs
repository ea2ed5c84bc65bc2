/*
 * Direction of a data copy between a control and an item.
 */
namespace NorvoFen.Main.UI.PageItems
{
	public enum DataExchangeDirection
	{
		FromControlToItem,
		ToControlFromItem
	}
}
