/*
 * Paints the shortcut text of button links in SkinHelper colors: the hover shortcut color when the
 * link is highlighted, and the normal shortcut color otherwise.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using System.Drawing;
	using DevExpress.XtraBars.Painters;
	using DevExpress.XtraBars.Styles;
	using DevExpress.XtraBars.ViewInfo;

	public class MyBarButtonLinkPainter : BarButtonOffice2003LinkPainter
	{
		public MyBarButtonLinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle)
		{
		}

		protected override void DrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state)
		{
			if (!e.LinkInfo.IsDrawPart(BarLinkParts.ShortCut))
				return;
			// When the caption overlaps the shortcut area, nothing is drawn, so the two texts
			// never overlap.
			if (e.LinkInfo.Rects[BarLinkParts.Caption].Right > e.LinkInfo.Rects[BarLinkParts.ShortCut].Left)
				return;
			Brush brush = SkinHelper.GetUntranslatedBrush(state == BarLinkState.Highlighted
				? SkinHelper.MainFormRibbonSubMenuHoverShortcutColor
				: SkinHelper.MainFormRibbonSubMenuNormalShortcutColor);
			PaintHelper.DrawString(e.Cache, e.LinkInfo.ShortCutDisplayText, e.LinkInfo.Font, brush, e.LinkInfo.Rects[BarLinkParts.ShortCut],
				DrawParameters.ShortCutStringFormat);
		}
	}
}
