/*
 * Paints a left-to-right row of upper-case tag names, each with a thin underline, using text and
 * underline colours from the current skin that depend on each tag's hover and selected flags. A
 * tag's text rectangle is measured only on the first paint that finds it empty, and it is stored
 * back on the tag so later paints reuse it. New tags start at (28, 19), and each later tag starts
 * 14 pixels after the previous one's width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection {
internal class TagFilterRootControl : TagFilterBaseControl {
	protected override void OnPaint(PaintEventArgs e) {
		var x = 28;
		var y = 19;
		var tags = Tags;
		if (tags == null) {
		}
		else {
			tags.ForEach(
				tag => {
					var strFormat = new StringFormat(
						StringFormatFlags.NoWrap);
					var selected = (tag.State).HasFlag(ItemState.Selected);
					var hover = (tag.State).HasFlag(ItemState.Hover);

					// Hover wins over selected for the text colour, while the underline has a
					// separate colour for hover combined with selected.
					var initialFontColor =
						hover ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorHover :
						selected
							? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorSelected
							: ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorNormal;

					var initialLineColor =
						hover
							? selected ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorHoverSelected : ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorHover
							: selected
								? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorSelected
								: ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorNormal;
					using (strFormat)
					using (var brushFore = new SolidBrush(initialFontColor)) {
						using (var highliteBrushFore = new SolidBrush(initialLineColor)) {
							var newText = tag.TagName.ToUpperInvariant();

							var finalTextRect = tag.Rect;
							// A stored rectangle keeps its original position even if the running x
							// has changed since it was measured.
							if (finalTextRect == Rectangle.Empty) {
								var size = e.Graphics.MeasureString(
									newText,
									ProducerSkinManager.Instance.Common.DialogNormalControlFont,
									this.ClientSize,
									strFormat);
								// The measured size is truncated to whole pixels, for example 59.7
								// wide becomes 59.
								finalTextRect = new Rectangle(x, y, (int)size.Width, (int)size.Height);
								tag.Rect = finalTextRect;
							}

							// The drawing box is 2 pixels wider and taller than the stored,
							// truncated size.
							e.Graphics.DrawString(
								newText,
								ProducerSkinManager.Instance.Common.DialogNormalControlFont,
								brushFore,
								new Rectangle(
									finalTextRect.Left,
									finalTextRect.Top,
									finalTextRect.Width + 2,
									finalTextRect.Height + 2),
								strFormat);
							// The underline is 2 pixels tall, 4 pixels below the text and inset 2
							// pixels at each end: for a 60-pixel-wide tag it is 56 pixels wide,
							// starting at Left + 2.
							var rectHighLight = new Rectangle(
								finalTextRect.Left + 2,
								finalTextRect.Bottom + 4,
								finalTextRect.Width - 2 - 2,
								2);
							e.Graphics.FillRectangle(highliteBrushFore, rectHighLight);
							// x advances for cached tags too, so it only places tags that are
							// still unmeasured.
							x = x + finalTextRect.Width + 14;
						}
					}
				});
		}

		base.OnPaint(e);
	}

	public TagFilterRootControl() {
	}
}

}
