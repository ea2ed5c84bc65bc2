/*
 * Draws a tree-list row for a paragraph item and sizes the row from the current skin's paragraph
 * SVG. Draw computes colors, pens and selection state through CalculateDrawingValuesCore and
 * paints background, separator and frame. It then writes the bold label, places a colorized link
 * icon right after the measured label when the item is a symlink or target, and writes the italic
 * excerpt after both. The pieces are laid out left to right, each offset by the widths measured
 * before it, so their order matters.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{

    internal sealed class ActualParagraphCalculator : ActualBaseCalculator
    {

        #region KonstruktorLogik



        public ActualParagraphCalculator( IActualCalculatorOwner owner )
            : base( owner )
        {
        }



        #endregion



        #region EigenschaftenLogik



        /// <summary>
        /// The row height is ContentPaddingTop plus the paragraph SVG height, truncated to int,
        /// plus ContentPaddingBottom. For example, paddings of 5 and 3 around a 16.6-high SVG give
        /// 24. It is recomputed from the current skin on each get.
        /// </summary>
        public override int RowHeight
        {
            get
            {
                SvgImage svg = ( SvgImage )ProducerSkinManager.Instance.CurrentSkin.ExternalResources.CoreAreaListResourcesHolder.Paragraph;
                return ContentPaddingTop + ( int )svg.Height + ContentPaddingBottom;
            }
        }



        #endregion



        #region 06.07.2015 SKIN



        public override bool Draw( CustomDrawNodeCellEventArgs e, AreaSingleListItem item )
        {
            Rectangle cellBoundsInTree = e.Bounds;
            Graphics g = e.Graphics;

            // Each call fills a fresh values object, and everything painted below takes its
            // brushes, pens and colors from it.
            CalculatedArticleDrawingValuesCoreSimple values = new CalculatedArticleDrawingValuesCoreSimple();
            CalculateDrawingValuesCore( values, item, false );

            // Painting the background first keeps it from covering the separator, frame and text.
            g.FillRectangle( values.BackgroundBrush, cellBoundsInTree );

            // No separator is drawn when the pen is null. The line runs along the cell's last
            // pixel row.
            if ( values.SeparatorLinePen != null )
            {
                g.DrawLine( values.SeparatorLinePen,
                    cellBoundsInTree.Left,
                    cellBoundsInTree.Top + cellBoundsInTree.Height - 1,
                    cellBoundsInTree.Left + cellBoundsInTree.Width,
                    cellBoundsInTree.Top + cellBoundsInTree.Height - 1 );
            }

            // A selected but unfocused row gets an outline. Width and height are reduced by one so
            // the outline, which DrawRectangle makes one pixel larger, stays inside the cell.
            if ( values.IsSelected && !values.IsFocused )
            {
                g.DrawRectangle( values.FramePen, cellBoundsInTree.X, cellBoundsInTree.Y, cellBoundsInTree.Width - 1, cellBoundsInTree.Height - 1 );
            }

            string label = "Reihe";

            int paddingLeft = ContentPaddingLeft;
            // Text is lifted two pixels, and the icon is later pushed down by two, so the icon's
            // top edge matches ContentPaddingTop.
            int paddingTop = ContentPaddingTop - 2;

            Rectangle contentRect = new Rectangle(
                cellBoundsInTree.Left + paddingLeft,
                cellBoundsInTree.Top + paddingTop,
                cellBoundsInTree.Width - paddingLeft,
                cellBoundsInTree.Height - paddingTop );

            TextRenderer.DrawText( g, label, BoldFont, contentRect, values.TextColor, values.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );

            // Measuring with the same font, size and flags as the drawing call makes
            // labelSize.Width the start of whatever follows the label.
            Size labelSize = TextRenderer.MeasureText( g, label, BoldFont, contentRect.Size, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );

            int xnext = 0;

            // Icon
            var resources = ProducerSkinManager.Instance.CurrentSkin.ExternalResources;
            // IsSymlink is checked before IsTarget, so a symlink that is also a target gets the
            // Inherited icon. If neither flag is set, icon is null and xnext stays 0.
            byte[] icon = item.IsSymlink ? resources.CoreAreaListResourcesHolder.Inherited : item.IsTarget ? resources.CoreAreaListResourcesHolder.InheritedTarget : null;
            if ( icon != null )
            {
                SvgImage iconSvgImage = ( SvgImage )icon;
                using ( Image image = ImageColorizingHelper.ColorizeImage(
                    iconSvgImage,
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor,
                    new Size( ( int )iconSvgImage.Width, ( int )iconSvgImage.Height ) ) )
                {
                    // The icon sits two pixels right of the label's measured end.
                    Point iconLocation = new Point( contentRect.Left + 2 + labelSize.Width, contentRect.Top + 2 );
                    g.DrawImage( image, iconLocation.X, iconLocation.Y, ( int )iconSvgImage.Width, ( int )iconSvgImage.Height );
                }
                // xnext covers the two-pixel lead-in, the icon and a three-pixel gap. A 14-wide
                // icon gives 19.
                xnext = 2 + ( int )iconSvgImage.Width + 3;
            }

            // A null or empty excerpt leaves the row with only the label and the optional icon.
            string excerpt = global::NorvoFen.Main.Main.RightAreaSection.Combined.CoreList.ActualBaseCalculator.CalculateExcerpt( item );
            if ( !string.IsNullOrEmpty( excerpt ) )
            {
                // The width subtracts the label and xnext, so the rectangle ends at the cell
                // edge and EndEllipsis trims the text there.
                Rectangle rcExcerpt = new Rectangle( contentRect.Left + xnext + labelSize.Width, contentRect.Top, contentRect.Width - labelSize.Width - xnext, contentRect.Height );
                TextRenderer.DrawText( g, "— " + excerpt, ItalicFont, rcExcerpt, values.SecondaryTextColor, values.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );
            }

            // The method returns true whether or not an icon or excerpt was drawn.
            return true;
        }



        #endregion


    }

}
