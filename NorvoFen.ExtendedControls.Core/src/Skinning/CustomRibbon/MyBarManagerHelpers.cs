/*
 * Bar manager helper that lets the base build each control view info and then overwrites its
 * submenu draw constants, tightening the border, glyph and arrow spacing.
 */
using System.Windows.Forms;
using DevExpress.Utils.DPI.Internal;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyBarManagerHelpers : BarManagerHelpers
	{
		public MyBarManagerHelpers(BarManager manager) : base(manager)
		{
		}

        /// <summary>Creates a control view info.</summary>
        public override CustomViewInfo CreateControlViewInfo(Control control, IScaleDpiProvider dpiProvider = null)
		{
			CustomViewInfo childInfo = base.CreateControlViewInfo(control, dpiProvider);

			// Small indent for white background
			childInfo.DrawParameters.Constants.BarControlFormBorderIndent = 1;
			// Glyphs sit 7 pixels from the left edge with no gap before the caption, and submenus
			// keep an 8-pixel indent on the right.
			childInfo.DrawParameters.Constants.SubMenuGlyphHorzIndent = 7;
			childInfo.DrawParameters.Constants.SubMenuGlyphCaptionIndent = 0;

			childInfo.DrawParameters.Constants.SubMenuHorzRightIndent = 8;

			// SubMenuArrowWidth: positive adds whitespace at right of the arrow.
			childInfo.DrawParameters.Constants.SubMenuArrowWidth = -9;

			return childInfo;
		}
	}
}
