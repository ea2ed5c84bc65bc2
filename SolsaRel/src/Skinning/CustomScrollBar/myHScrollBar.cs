/*
 * Horizontal scroll bar subclass that adds no members of its own.
 */
namespace SolsaRel.Skinning.CustomScrollBar
{
	using DevExpress.XtraEditors;

	public class MyHScrollBar : HScrollBar
	{
	}
}
