/*
 * Horizontal alignment choices Left, Center and Right; Left is 0, so it is the default.
 */
namespace SolsaRel.Specialized.TextTabs
{
	public enum TextTabAlignment
	{
		Left,
		Center,
		Right
	}
}
