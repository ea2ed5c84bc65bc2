/*
 * Paints tags as a vertical list of names, each with a thin underline, colored by the tag's hover
 * and selected flags from the current skin. On first paint each tag is measured and its rectangle
 * is stored in tag.Rect. Later paints reuse that rectangle without measuring again. The base class
 * paints after the tags.
 */
using System.Drawing;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal class TagFilterChildControl : TagFilterBaseControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            const int leftStart = 28;
            const int controlTopStart = 19;

            var currentTop = controlTopStart;

            // A null Tags draws no tags, and the base paint still runs.
            var tags = Tags;
            tags?.ForEach(tag =>
            {
                var selected = tag.State.HasFlag(ItemState.Selected);
                var hover = tag.State.HasFlag(ItemState.Hover);

                // Hover outranks selected for text color, but the underline has a separate color
                // for each of the four hover/selected combinations.
                var textColor = hover
                                    ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorHover
                                    : selected
                                        ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorSelected
                                        : ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.TextColorNormal;

                var lineColor = hover
                                    ? selected
                                          ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorHoverSelected
                                          : ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorHover
                                    : selected
                                        ? ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorSelected
                                        : ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.UnderlineColorNormal;

                using (var textSf = new StringFormat(StringFormatFlags.NoWrap))
                using (var textBrush = new SolidBrush(textColor))
                using (var lineBrush = new SolidBrush(lineColor))
                {
                    var text = tag.TagName;

                    var rect = tag.Rect;
                    // An empty Rect marks an unmeasured tag; once stored, its position and size
                    // stay fixed even if the font or text changes, and the tag is drawn at its
                    // stored Top rather than currentTop.
                    if (rect == Rectangle.Empty)
                    {
                        var textSize = e.Graphics.MeasureString(text, ProducerSkinManager.Instance.Common.DialogNormalControlFont, ClientSize, textSf);
                        rect = new Rectangle(leftStart, currentTop, (int)textSize.Width, (int)textSize.Height);
                        tag.Rect = rect;
                    }

                    // The draw rectangle is 2 pixels wider and taller than the stored one, whose
                    // size was truncated by the int casts.
                    e.Graphics.DrawString(text, ProducerSkinManager.Instance.Common.DialogNormalControlFont, textBrush, new Rectangle(rect.Left, rect.Top, rect.Width + 2, rect.Height + 2), textSf);

                    // Starts 4 pixels below the text and is inset 2 pixels on each side; rect (28,
                    // 19, 100, 20) gives a line at (30, 43) that is 96 by 2.
                    var lineRect = new Rectangle(rect.Left+2, rect.Bottom + 4, rect.Width-2-2, 2);
                    e.Graphics.FillRectangle(lineBrush, lineRect);

                    // Leaves 14 pixels before the next tag, so a tag at 19 with height 20 puts the
                    // next one at 53.
                    currentTop += rect.Height + 14;
                }
            });

            base.OnPaint(e);
        }
    }
}
