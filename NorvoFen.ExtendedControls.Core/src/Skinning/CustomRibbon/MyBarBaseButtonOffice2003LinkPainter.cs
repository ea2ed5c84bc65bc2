/*
 * Draws the keyboard-shortcut text of bar menu links in the current skin's shortcut colors instead
 * of the base painter's colors. The drawing lives in the static DoDrawLinkShortcut so another
 * painter can share it, passing its own draw parameters for the string format.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyBarBaseButtonOffice2003LinkPainter : BarBaseButtonOffice2003LinkPainter
	{
		public MyBarBaseButtonOffice2003LinkPainter(BarManagerPaintStyle paintStyle)
			: base(paintStyle)
		{
		}

		protected override void DrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state)
		{
			DoDrawLinkShortcut(e, state, DrawParameters);
		}

		internal static void DoDrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state, BarDrawParameters drawParameters)
		{
			if (!e.LinkInfo.IsDrawPart(BarLinkParts.Shortcut))
				return;

			// Bug with very low width window 
			if (e.LinkInfo.Rects[BarLinkParts.Caption].Right > e.LinkInfo.Rects[BarLinkParts.Shortcut].Left)
			{
				// When the window is so narrow that the caption rectangle runs past the left edge
				// of the shortcut rectangle, the shortcut is skipped rather than drawn over the
				// caption.
				return;
			}

			// The hover color applies only to the Highlighted state; every other state, pressed or
			// disabled included, gets the normal shortcut color.
			Brush foreBrush = ProducerSkinManager.Instance.GetUntranslatedBrush(
				state == BarLinkState.Highlighted
					? ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos.
						SubMenuHoverShortcutColor
					: ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos.
						SubMenuNormalShortcutColor);

			PaintHelper.DrawString(e.Cache, e.LinkInfo.ShortCutDisplayText, e.LinkInfo.Font,
				foreBrush, e.LinkInfo.Rects[BarLinkParts.Shortcut], drawParameters.ShortCutStringFormat);
		}
	}
}
