/*
 * Draws the shortcut text of ribbon menu links in a skin colour taken from SkinHelper; the rest of
 * the link is drawn by the Office 2003 base painter.
 */
using System.Drawing;

using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;

using SolsaRel.Skinning;

// Main.
namespace SolsaRel.Specialized.MainForm.CustomRibbon
{
	/// <summary>
	///		Provides custom painting routines for navigation menus attached to ribbons.
	/// </summary>
	public class MyMainFormBarButtonLinkPainter : BarButtonOffice2003LinkPainter
	{
		#region Constructor

		/// <summary>
		///		Initializes a new instance of the <see cref="MyMainFormBarButtonLinkPainter"/> class.
		/// </summary>
		/// <param name="paintStyle"></param>
		public MyMainFormBarButtonLinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle)
		{
		}

		#endregion

		#region Overridings

		protected override void DrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state)
		{
			// Returns early when the link info marks the shortcut part as not to be drawn.
			if (!e.LinkInfo.IsDrawPart(BarLinkParts.Shortcut))
			{
				return;
			}

			Rectangle glyphRect = e.LinkInfo.Rects[BarLinkParts.Glyph];
			// Skips drawing when the glyph reaches into the shortcut area. For example, with the
			// glyph's right edge at 40 and the shortcut's left edge at 30, nothing is drawn.
			if (glyphRect.Right > e.LinkInfo.Rects[BarLinkParts.Shortcut].Left)
			{
				return;
			}

			// The brush comes from the current skin each time, so the colour follows skin changes.
			Brush stringBrush = SkinHelper.GetCurrentSkin().GetUntranslatedBrush(SkinHelper.MainFormMenuItemShortcutColor);
			PaintHelper.DrawString(e.Cache, e.LinkInfo.ShortCutDisplayText, e.LinkInfo.Font, stringBrush, e.LinkInfo.Rects[BarLinkParts.Shortcut], DrawParameters.ShortCutStringFormat);
		}

		#endregion
	}
}
