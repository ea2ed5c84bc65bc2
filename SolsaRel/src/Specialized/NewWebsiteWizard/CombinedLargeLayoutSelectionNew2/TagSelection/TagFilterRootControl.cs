/*
 * Paints a horizontal row of tag labels from left to right. Each label is upper-cased and drawn
 * with a thin underline, and both colours depend on the tag's hover and selected flags. The first
 * time a tag with an empty Rect is painted, its rectangle is measured and stored on the tag. Later
 * paints reuse that stored position. The base class paints after the tags.
 */
using MoreLinq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal class TagFilterRootControl : TagFilterBaseControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            int cursX = TagDimensions.TagFilterControlOffsetX;
            int cursY = TagDimensions.TagFilterControlOffsetTopY;

            if (Tags != null)
            {
                Tags.ForEach(tag =>
                {
                    StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                    bool isSelected = tag.State.HasFlag(ItemState.Selected);
                    bool isHover = tag.State.HasFlag(ItemState.Hover);

                    // For the text, hover wins over selected; for the underline, each of the four
                    // hover and selected combinations has its own colour.
                    var textColor =
                        isHover
                        ? TagDimensions.TextColorHover
                        : isSelected
                        ? TagDimensions.TextColorSelected
                        : TagDimensions.TextColorNormal;

                    var lineColor =
                        isHover
                        ? isSelected ? TagDimensions.UnderlineColorHoverSelected : TagDimensions.UnderlineColorHover
                        : isSelected ? TagDimensions.UnderlineColorSelected : TagDimensions.UnderlineColorNormal;

                    using (sf)
                    using (SolidBrush sb = new SolidBrush(textColor))
                    using (SolidBrush sl = new SolidBrush(lineColor))
                    {
                        string name = tag.TagName.ToUpperInvariant();
                        Rectangle r = tag.Rect;

                        // Only an empty Rect is measured, at the running cursor. Once stored, a
                        // tag keeps that position on every later paint, whatever the cursor says.
                        if (r == Rectangle.Empty)
                        {
                            SizeF strSize = e.Graphics.MeasureString(name, SkinHelper.DialogNormalControlFont, ClientSize, sf);
                            r = new Rectangle(cursX, cursY, (int)strSize.Width, (int)strSize.Height);
                            tag.Rect = r;
                        }

                        // The drawing box is 2 pixels wider and taller than the measured size,
                        // which the int casts above truncate.
                        e.Graphics.DrawString(name, SkinHelper.DialogNormalControlFont, sb, new RectangleF(r.Left, r.Top, r.Width + 2, r.Height + 2), sf);
                        // The underline is inset 2 pixels on each side, starts 4 pixels below the
                        // text and is 2 pixels thick; e.g. r = (10, 20, 50, 16) gives (12, 40, 46,
                        // 2).
                        Rectangle underlineRect = new Rectangle(r.Left + 2, r.Bottom + 4, r.Width - 2 - 2, 2);
                        e.Graphics.FillRectangle(sl, underlineRect);

                        // Moves the cursor by the tag width plus a 14-pixel gap, taken from the
                        // stored Rect.
                        cursX += r.Width + 14;
                    }
                });
            }


            base.OnPaint(e);
        }
    }
}
