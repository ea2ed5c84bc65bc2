/*
 * Renders a tree-list row for a container item and reports the row height taken from the current
 * skin's container SVG. Draw fills the cell using values from CalculateDrawingValuesCore, adds the
 * separator and selection frame, then writes a bold label, an optional colorized link icon after
 * it and an italic excerpt after both. The X position of each later piece depends on the measured
 * width of the earlier ones.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{

    internal sealed class ActualContainerCalculator : ActualBaseCalculator
    {

        #region KonstruktorLogik



        public ActualContainerCalculator( IActualCalculatorOwner owner )
            : base( owner )
        {
        }



        #endregion



        #region EigenschaftenLogik



        /// <summary>
        /// The height is the top padding plus the container SVG height, cast to int, plus the
        /// bottom padding. With paddings of 4 and an SVG 18 high it is 26. The skin is read on
        /// every get, so a skin change shows at the next layout.
        /// </summary>
        public override int RowHeight
        {
            get
            {
                SvgImage svg = ( SvgImage )ProducerSkinManager.Instance.CurrentSkin.ExternalResources.CoreAreaListResourcesHolder.Container;
                return ContentPaddingTop + ( int )svg.Height + ContentPaddingBottom;
            }
        }



        #endregion



        #region 06.07.2015 SKIN



        public override bool Draw( CustomDrawNodeCellEventArgs e, AreaSingleListItem item )
        {
            Rectangle bounds = e.Bounds;
            Graphics g = e.Graphics;

            // A new values object is filled on each call, and the brushes, pens, colors and
            // selection flags used below all come from it.
            CalculatedArticleDrawingValuesCoreSimple values = new CalculatedArticleDrawingValuesCoreSimple();
            CalculateDrawingValuesCore( values, item, false );

            // The background is filled first so that the lines, frame and text drawn afterwards
            // stay visible.
            g.FillRectangle( values.BackgroundBrush, bounds );

            // This is the last pixel row inside the cell, so the separator stays within the
            // bounds.
            int bottomLineY = bounds.Top + bounds.Height - 1;
            if ( values.SeparatorLinePen != null )
            {
                g.DrawLine( values.SeparatorLinePen, bounds.Left, bottomLineY, bounds.Left + bounds.Width, bottomLineY );
            }

            // The frame appears only for a selected row without focus. One pixel is subtracted
            // from the width and height because DrawRectangle covers width plus one pixels, which
            // would spill past the cell.
            if ( values.IsSelected && !values.IsFocused )
            {
                g.DrawRectangle( values.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1 );
            }

            const string label = "Container";
            const TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

            int paddingLeft = ContentPaddingLeft;
            // The text starts two pixels above the padding, and the icon is drawn at
            // contentRect.Top + 2, so the icon top lands exactly at ContentPaddingTop.
            int paddingTop = ContentPaddingTop - 2;

            Rectangle contentRect = new Rectangle(
                bounds.Left + paddingLeft,
                bounds.Top + paddingTop,
                bounds.Width - paddingLeft,
                bounds.Height - paddingTop );

            TextRenderer.DrawText( g, label, BoldFont, contentRect, values.TextColor, values.BackgroundColor, flags );
            // The label is measured with the same font, size and flags as it is drawn, so
            // labelSize.Width marks where the icon or excerpt begins.
            Size labelSize = TextRenderer.MeasureText( g, label, BoldFont, contentRect.Size, flags );

            int offsetX = 0;

            // Icon
            var holder = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.CoreAreaListResourcesHolder;
            byte[] icon = null;
            // Symlink wins when both flags are set. With neither flag set, no icon is drawn and
            // offsetX stays 0.
            if ( item.IsSymlink )
            {
                icon = holder.Inherited;
            }
            else if ( item.IsTarget )
            {
                icon = holder.InheritedTarget;
            }

            if ( icon != null )
            {
                SvgImage iconSvg = ( SvgImage )icon;
                int iconWidth = ( int )iconSvg.Width;
                int iconHeight = ( int )iconSvg.Height;

                using ( Image image = ImageColorizingHelper.ColorizeImage(
                    iconSvg,
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor,
                    new Size( iconWidth, iconHeight ) ) )
                {
                    g.DrawImage( image, contentRect.Left + 2 + labelSize.Width, contentRect.Top + 2, iconWidth, iconHeight );
                }

                // The offset is two pixels of lead-in, the icon width and a three-pixel gap. A
                // 16-wide icon gives 21, so with a label 60 wide the excerpt starts 81 pixels
                // right of contentRect.Left.
                offsetX = 2 + iconWidth + 3;
            }

            string excerpt = CalculateExcerpt( item );
            // A null or empty excerpt draws nothing more. Otherwise the excerpt gets the remaining
            // width of contentRect, so EndEllipsis trims it at the cell edge.
            if ( !string.IsNullOrEmpty( excerpt ) )
            {
                Rectangle excerptRect = new Rectangle(
                    contentRect.Left + offsetX + labelSize.Width,
                    contentRect.Top,
                    contentRect.Width - offsetX - labelSize.Width,
                    contentRect.Height );
                TextRenderer.DrawText( g, "— " + excerpt, ItalicFont, excerptRect, values.SecondaryTextColor, values.BackgroundColor, flags );
            }

            // The method returns true on every path.
            return true;
        }



        #endregion


    }

}
