/*
 * Submenu bar view info whose glyph width calculation defers to the base, so menu layout stays the
 * same as its parent class.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Controls;
	using DevExpress.XtraBars.ViewInfo;

	public class MySubMenuBarControlViewInfo : SubMenuBarControlViewInfo
	{
		public MySubMenuBarControlViewInfo(BarManager manager, BarDrawParameters parameters, CustomControl bar) : base(manager, parameters, bar)
		{
		}

		public override int CalcGlyphWidth(int glyphWidth)
		{
			return base.CalcGlyphWidth(glyphWidth);
		}
	}
}
