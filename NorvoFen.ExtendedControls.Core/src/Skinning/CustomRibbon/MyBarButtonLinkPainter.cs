/*
 * Menu button link painter whose shortcut text is drawn by the shared skin-colored routine in
 * MyBarBaseButtonOffice2003LinkPainter, using this painter's own draw parameters.
 */
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyBarButtonLinkPainter : BarButtonOffice2003LinkPainter
	{
		public MyBarButtonLinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle)
		{
		}
		protected override void DrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state)
		{
			MyBarBaseButtonOffice2003LinkPainter.DoDrawLinkShortcut(e, state, DrawParameters);
		}
	}
}
