/*
 * Paints the tags as a vertical list, with each tag's name and a thin bar beneath it, coloured by
 * whether the tag is hovered, selected, both or neither. The first time a tag is painted its text
 * is measured and the rectangle is stored on the tag. The base control's hit testing uses that
 * stored rectangle, so mouse hover and clicks only find tags that have been painted at least once.
 */
using System.Drawing;
using System.Windows.Forms;

using MoreLinq;

using ZetaLongPaths;

using EltaTor.Common.Collections;

using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend;

using SolsaRel.Skinning;

using NorvoFenSystemCore.WebsiteLayoutChooser;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal class TagFilterChildControl : TagFilterBaseControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            // Start position of the first tag: 28 pixels from the left and 19 from the top. Each
            // later tag is placed further down.
            int x = 28;
            int y = 19;

            Tags?.ForEach(tag =>
            {
                bool selected = tag.State.HasFlag(ItemState.Selected);
                bool hover = tag.State.HasFlag(ItemState.Hover);

                // Hover wins over selection for the text colour. The underline colour below has a
                // separate case for hovered and selected together.
                var textColor = hover
                    ? TagDimensions.TextColorHover
                    : selected ? TagDimensions.TextColorSelected : TagDimensions.TextColorNormal;

                var underlineColor = hover
                    ? selected
                        ? TagDimensions.UnderlineColorHoverSelected
                        : TagDimensions.UnderlineColorHover
                    : selected ? TagDimensions.UnderlineColorSelected : TagDimensions.UnderlineColorNormal;

                using (var sf = new StringFormat(StringFormatFlags.NoWrap))
                using (var sbText = new SolidBrush(textColor))
                {
                    using (var sbUnderline = new SolidBrush(underlineColor))
                    {
                        string text = tag.TagName;
                        Rectangle r = tag.Rect;

                        // A tag's rectangle is measured only once, while it is still empty. After
                        // that the stored rectangle is reused as it is, even if y would place the
                        // tag elsewhere now.
                        if (r == Rectangle.Empty)
                        {
                            SizeF sz = e.Graphics.MeasureString(text, SkinHelper.DialogNormalControlFont, ClientSize, sf);
                            r = new Rectangle(x, y, (int) sz.Width, (int) sz.Height);
                            tag.Rect = r;
                        }

                        // The drawing box is 2 pixels wider and taller than the measured size, so
                        // the last glyph is not clipped.
                        e.Graphics.DrawString(text, SkinHelper.DialogNormalControlFont, sbText, new Rectangle(r.Left, r.Top, r.Width + 2, r.Height + 2), sf);

                        // The bar starts 4 pixels below the text and is 2 pixels high. It is inset
                        // 2 pixels at each end. Example: a 60-pixel-wide tag gets a 56-pixel bar
                        // starting at Left + 2.
                        var rLine = new Rectangle(r.Left + 2, r.Bottom + 4, r.Width - 2 - 2, 2);

                        e.Graphics.FillRectangle(sbUnderline, rLine);

                        // The next tag goes 14 pixels below this one. Example: a 16-pixel-high tag
                        // at y = 19 puts the next tag at y = 49.
                        y += r.Height + 14;
                    }
                }
            });


            base.OnPaint(e);
        }
    }
}
