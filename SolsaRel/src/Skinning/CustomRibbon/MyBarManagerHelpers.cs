/*
 * Bar manager helper whose control view infos get fixed draw constants for the control-form border
 * indent and for submenu glyph, caption, right-edge and arrow spacing.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Utils;
	using DevExpress.XtraBars.ViewInfo;
	using DevExpress.XtraEditors;

	public class MyBarManagerHelpers : BarManagerHelpers
	{
		public MyBarManagerHelpers(BarManager manager) : base(manager)
		{
		}

		public override CustomViewInfo CreateControlViewInfo(Control control)
		{
			// The base builds the view info first, and the constants are then overwritten on each
			// new instance, so every control created through this helper gets the same values.
			CustomViewInfo info = base.CreateControlViewInfo(control);
			info.DrawParameters.Constants.BarControlFormBorderIndent = 1;
			info.DrawParameters.Constants.SubMenuGlyphHorzIndent = 4;
			info.DrawParameters.Constants.SubMenuGlyphCaptionIndent = -4;
			info.DrawParameters.Constants.SubMenuHorzRightIndent = 10;
			info.DrawParameters.Constants.SubMenuArrowWidth = -9;
			return info;
		}
	}
}
