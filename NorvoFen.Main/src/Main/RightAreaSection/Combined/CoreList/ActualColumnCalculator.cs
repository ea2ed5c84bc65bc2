/*
 * Paints one column row of the tree list: the background, a separator on the bottom pixel row, a
 * frame when the row is selected without focus, then a fixed bold label, an optional inheritance
 * marker right after it and an optional italic excerpt after that. The brush, pens, colors and
 * selection state come from the base CalculateDrawingValuesCore, and the paddings, fonts and
 * Distance-style layout values come from ActualBaseCalculator. The label is measured after it is
 * drawn, and both the marker and the excerpt are placed from that measured width.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.ExternalResourcesBase;
using System.Drawing;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using DevExpress.XtraTreeList;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{
    //-------------------------------------------------------------------------
    internal sealed class ActualColumnCalculator : ActualBaseCalculator
    {
        /// <summary>
        /// The skin resource is read on every access, so the height follows the current skin.
        /// Example: top padding 4, a 16-pixel icon and bottom padding 4 give a 24-pixel row.
        /// </summary>
        public override int RowHeight
        {
            get
            {
                // The row height follows the column icon height plus top and bottom padding, even
                // though the icon itself is never drawn.
                DevExpress.Utils.Svg.SvgImage tmpImage =
                    (DevExpress.Utils.Svg.SvgImage)SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.
                        CoreAreaListResourcesHolder.Column;

                return (ContentPaddingTop
                        + (int)tmpImage.Height
                        + ContentPaddingBottom);
            } // get
        } // RowHeight

        public ActualColumnCalculator(IActualCalculatorOwner owner)
            : base(owner)
        {
        } // ActualColumnCalculator

        /// <summary>
        /// Each paint builds fresh drawing values, so nothing is cached between rows. The method
        /// returns true on every path that finishes.
        /// </summary>
        public override bool Draw(CustomDrawNodeCellEventArgs e, AreaSingleListItem item)
        {
            Rectangle boundsRectangle = e.Bounds;
            Graphics g = e.Graphics;
            CalculatedArticleDrawingValuesCoreSimple cvalues = new CalculatedArticleDrawingValuesCoreSimple();
            // This must run before any drawing, because the brush and pens used below are only set
            // here. It gets the same third argument as article rows.
            CalculateDrawingValuesCore(cvalues, item, false);

            // Filling first lets the separator, frame, label, marker and excerpt all paint on top.
            g.FillRectangle(cvalues.BackgroundBrush, boundsRectangle);

            // Draw separator line
            if (cvalues.SeparatorLinePen != null)
            {
                g.DrawLine(cvalues.SeparatorLinePen,
                           boundsRectangle.Left,
                           boundsRectangle.Top + boundsRectangle.Height - 1,
                           boundsRectangle.Left + boundsRectangle.Width,
                           boundsRectangle.Top + boundsRectangle.Height - 1);
            } // if

            // Draw frame if needed

            if (cvalues.IsSelected
                && !cvalues.IsFocused)
            {
                g.DrawRectangle(cvalues.FramePen,
                                boundsRectangle.X,
                                boundsRectangle.Y,
                                boundsRectangle.Width - 1,
                                boundsRectangle.Height - 1);
            } // if

            // Column

            int horShift = ContentPaddingLeft;
            // Raising the text by the ghost image padding lets the marker drawn at the padding
            // line up with the text top.
            int verShift = ContentPaddingTop - GhostImagePaddingTopOfImage;
            
            // Example: with ContentPaddingTop 6 and GhostImagePaddingTopOfImage 2, the text starts
            // 4 pixels below the row top and the marker 6 below it.
            Rectangle nameRectangle = new Rectangle(boundsRectangle.Left + horShift,
                                                        boundsRectangle.Top + verShift,
                                                        boundsRectangle.Width - horShift,
                                                        boundsRectangle.Height - verShift);

            // The label is a fixed text, not taken from the item. SingleLine with EndEllipsis cuts
            // it to one line within the row.
            TextRenderer.DrawText(
                g,
                "Spalte",
                BoldFont,
                nameRectangle,
                cvalues.TextColor,
                cvalues.BackgroundColor,
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.NoPrefix
                | TextFormatFlags.SingleLine);
            // The measured width places the marker and the excerpt right after the label text. It
            // must use the same font and flags as the drawing above.
            Size nameTextSize = TextRenderer.MeasureText(
                g,
                "Spalte",
                BoldFont,
                nameRectangle.Size,
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.NoPrefix
                | TextFormatFlags.SingleLine);

            ExternalSkinResourcesBase app = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources;
            // Symlink wins over target. Neither gives no marker and a zero extra offset.
            byte[] imageBytes = item.IsSymlink ? app.CoreAreaListResourcesHolder.Inherited :
                                item.IsTarget ? app.CoreAreaListResourcesHolder.InheritedTarget : null;
            // This stays zero when there is no marker, so the excerpt then begins right at the end
            // of the label.
            int inheritanceImageWidth = 0;
            if (imageBytes != null)
            {
                DevExpress.Utils.Svg.SvgImage image = (DevExpress.Utils.Svg.SvgImage)imageBytes;
                // The marker is colorized at its native size in the skin's normal image color. The
                // temporary bitmap is disposed as soon as it has been drawn.
                using (Image tmpImage = ImageColorizingHelper.ColorizeImage(
                        image,
                        SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor,
                        new Size((int)image.Width, (int)image.Height)))
                {
                    // Example: a label starting at x 10, a left marker padding of 4 and a measured
                    // label width of 40 put the marker at x 54.
                    Point imageLocation = new Point(
                        nameRectangle.Left + GhostImagePaddingLeftOfImage + nameTextSize.Width,
                        nameRectangle.Top + GhostImagePaddingTopOfImage);

                    g.DrawImage(
                        tmpImage,
                        imageLocation.X,
                        imageLocation.Y,
                        (int)image.Width,
                        (int)image.Height);
                }

                // The width covers the padding on both sides of the marker so the excerpt starts
                // beyond it.
                inheritanceImageWidth = GhostImagePaddingLeftOfImage + (int)image.Width + GhostImagePaddingRightOfImage;
            } // if

            // With a null or empty excerpt, nothing is drawn after the label and the marker.
            string excerpt = CalculateExcerpt(item);
            if (!string.IsNullOrEmpty(excerpt))
            {
                // The width subtracts the marker width, so the right edge stays within the bounds.
                Rectangle excerptRectangle = new Rectangle(nameRectangle.Left + inheritanceImageWidth + nameTextSize.Width,
                                                        nameRectangle.Top,
                                                        nameRectangle.Width - inheritanceImageWidth - nameTextSize.Width,
                                                        nameRectangle.Height);

                // The leading dash sets the excerpt apart from the label. It uses the secondary
                // text color and the italic font, and it is cut with an ellipsis at the row's
                // right edge.
                TextRenderer.DrawText(
                    g,
                    "— " + excerpt,
                    ItalicFont,
                    excerptRectangle,
                    cvalues.SecondaryTextColor,
                    cvalues.BackgroundColor,
                    TextFormatFlags.EndEllipsis
                    | TextFormatFlags.NoPrefix
                    | TextFormatFlags.SingleLine);
            }

            return true;
        } // Draw
    } // ActualColumnCalculator
    //-------------------------------------------------------------------------
}
