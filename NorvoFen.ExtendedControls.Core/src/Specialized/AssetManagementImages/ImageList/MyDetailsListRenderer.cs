/*
 * Renders the Details view of an ImageListView from the current skin's ImageListAppearanceInfo and
 * leaves every other view to DefaultRenderer, which MyThumbnailsRenderer builds on. Rows have a
 * fixed height and a width equal to the sum of the visible columns. Each row paints its
 * background, selection and hover fills, then walks the displayed columns left to right with one
 * moving rectangle, drawing rating images, Guid-keyed custom text or formatted file data. Headers
 * get gradient fills, border lines, a tinted sort arrow and ellipsized text. Skin values are read
 * on every call, so a skin change shows on the next measure or paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Utils.Drawing;
using Manina.Windows.Forms;
using Manina.Windows.Forms.ImageListViewRenderers;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    public class MyDetailsListRenderer : DefaultRenderer
    {
        public override Size MeasureItemMargin(View view)
        {
            if (view == View.Details)
            {
                // Details rows get 2 pixels of horizontal spacing and none vertically, so each
                // row's bottom separator line meets the next row.
                return new Size(2, 0);
            }
            else
                return base.MeasureItemMargin(view);
        }

        /// <summary>
        /// Lets a host take over background painting: setting Cancel to true skips
        /// DefaultRenderer's background.
        /// </summary>
        public class WantDrawBackgroundEventArgs : CancelEventArgs
        {
            public Graphics Graphics { get; }

            public Rectangle Bounds { get; }
            public WantDrawBackgroundEventArgs(Graphics graphics, Rectangle bounds)
            {
                Graphics = graphics;
                Bounds = bounds;
            }
        }

        /// <summary>
        /// Optional hook invoked before every background paint; when it is null, the default
        /// background is always drawn.
        /// </summary>
        public Action<WantDrawBackgroundEventArgs> WantDrawBackground { get; set; }

        public override void DrawBackground(Graphics g, Rectangle bounds)
        {
            var need = new WantDrawBackgroundEventArgs(g, bounds);
            WantDrawBackground?.Invoke(need);
            // The base background runs only when no handler cancelled; otherwise the area keeps
            // whatever the handler drew on Graphics.
            if (!need.Cancel)
                base.DrawBackground(g, bounds);
        }

        public override Size MeasureItem(View view)
        {
            if (view == View.Details)
            {
                var imageSize = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsFont.Height;
                var height = imageSize + 2 * imageSize / 6;
                height = 34;

                // Width is the sum of the visible column widths: visible columns of 200, 80 and
                // 120 give a 400 x 34 row.
                var width = ImageListView.Columns.Where(column => column.Visible).Sum(column => column.Width);
                return new Size(width, height);
            }
            else
                return base.MeasureItem(view);
        }

        public override int MeasureColumnHeaderHeight()
        {
            if (ImageListView.View == View.Details)
            {
                // Header height is the header font height plus 8, but never under 24: a 13-pixel
                // font gives 24, and a 20-pixel font gives 28.
                return Math.Max(ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsHeaderFont.Height + 8,24);
            }
            else
                return base.MeasureColumnHeaderHeight();
        }
        
        public override void DrawColumnHeader(Graphics g, ImageListView.ImageListViewColumnHeader column, ColumnState state, Rectangle bounds)
        {
            if (ImageListView.View == View.Details)
            {
                var appearanceInfo = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo;
                // Hovered headers use the control's hover gradient and all others the normal
                // header gradient, both running top to bottom.
                if ((state & ColumnState.Hovered) != 0)
                {
                    using (Brush background = new LinearGradientBrush(bounds, ImageListView.Colors.ColumnHeaderHoverColor1, ImageListView.Colors.ColumnHeaderHoverColor2, LinearGradientMode.Vertical))
                        g.FillRectangle(background, bounds);
                }
                else
                {
                    using (Brush background = new LinearGradientBrush(bounds, ImageListView.Colors.ColumnHeaderBackColor1, ImageListView.Colors.ColumnHeaderBackColor2, LinearGradientMode.Vertical))
                        g.FillRectangle(background, bounds);
                }

                // Draw lines around header
                using (Brush lineBrush = new LinearGradientBrush(bounds, appearanceInfo.DetailsHeaderBorderColor, appearanceInfo.DetailsHeaderBorderColor, LinearGradientMode.Vertical))
                using (Pen linePen = new Pen(lineBrush))
                {
                    // Borders are shared between neighbours: the first displayed column gets no
                    // left line, only the last gets a right line at Right - 1, and every header
                    // gets a bottom line, so adjacent headers show a single divider.
                    if (column.DisplayIndex > 0)
                        g.DrawLine(linePen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    if (ImageListView.Columns.GetDisplayedColumns().LastOrDefault() == column)
                        g.DrawLine(linePen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                    g.DrawLine(linePen, bounds.Left, bounds.Bottom - 1, bounds.Right + 0, bounds.Bottom - 1);
                }

                // Draw sort indicator
                if ((ImageListView.SortOrder != SortOrder.None) && ((state & ColumnState.HasSortIndicator) != 0))
                {
                    Image sortIndicator = null;
                    // Ascending and ByPathAscending take the X20 image, and Descending and
                    // ByPathDescending take the X21 image; any other order leaves it null, and no
                    // arrow is drawn.
                    if (ImageListView.SortOrder == SortOrder.Ascending || ImageListView.SortOrder == SortOrder.ByPathAscending)
                        sortIndicator = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X20;
                    else if (ImageListView.SortOrder == SortOrder.Descending || ImageListView.SortOrder == SortOrder.ByPathDescending)
                        sortIndicator = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X21;

                    if (sortIndicator != null)
                    {
                        // The arrow is tinted with the header fore colour and placed 4 pixels from
                        // the right edge, centred vertically: a 16-pixel icon in a 24-pixel header
                        // starts 4 pixels down.
                        ImageAttributes attrs = ImageColorizer.GetColoredAttributes(ImageListView.Colors.ColumnHeaderForeColor);
                        g.DrawImage(sortIndicator, new Rectangle(
                                        bounds.Right - (sortIndicator.Width + 4),
                                        bounds.Top + (bounds.Height - sortIndicator.Height) / 2,
                                        sortIndicator.Width, sortIndicator.Height), 0, 0, sortIndicator.Width, sortIndicator.Height, GraphicsUnit.Pixel, attrs);
                    }
                }

                // Draw text
                bounds.X += 4;
                bounds.Width -= 4;
                // The text starts 4 pixels in, and the width shrinks to match; headers with 4
                // pixels or less left get no text.
                if (bounds.Width > 4)
                {
                    using (StringFormat format = new StringFormat() { FormatFlags = StringFormatFlags.NoWrap, Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                    using (SolidBrush brush = new SolidBrush(ImageListView.Colors.ColumnHeaderForeColor))
                    g.DrawString(column.Text, SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsHeaderFont, brush, bounds, format);
                }
            }
            else
                base.DrawColumnHeader(g, column, state, bounds);
        }

        public override void DrawItem(Graphics g, ImageListViewItem item, ItemState state, Rectangle bounds)
        {
            if (ImageListView.View == View.Details)
            {
                var appearanceInfo = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo;

                // When the skin enables alternating rows, the alternate colour goes to even
                // indices (0, 2, 4...), and odd rows keep the normal colour.
                bool wantAlternative = appearanceInfo.DetailsWantAlternatingRows && (item.Index % 2) == 0;

                // Draw background
                if (ImageListView.Enabled)
                {
                    using (Brush background = new SolidBrush(wantAlternative ? appearanceInfo.DetailsContentNormalAlternatingBackgroundColor : appearanceInfo.DetailsContentNormalBackgroundColor))
                        g.FillRectangle(background, bounds);
                }
                else
                {
                    using (Brush background = new SolidBrush(ImageListView.Colors.DisabledBackColor))
                        g.FillRectangle(background, bounds);
                }

                // The selection colour is painted over the base fill whenever the Selected flag is
                // set.
                if ((state & ItemState.Selected) != 0 || ((state & ItemState.Selected) != 0 && (state & ItemState.Hovered) != 0))
                {
                    using (Brush background = new SolidBrush(appearanceInfo.DetailsContentSelectedBackgroundColor))
                        g.FillRectangle(background, bounds);
                }

                // The hover fill comes last, so on a hovered selected row it is painted over the
                // selection colour.
                if (appearanceInfo.DetailsWantDrawHover && (state & ItemState.Hovered) != 0)
                {
                    using (Brush hoverBrush = new SolidBrush(appearanceInfo.DetailsContentHoverBackgroundColor))
                        g.FillRectangle(hoverBrush, bounds);
                }

                // Draw subitems
                List<ImageListView.ImageListViewColumnHeader> displayedColumns = ImageListView.Columns.GetDisplayedColumns();
                {
                    // The vertical margin centres one line of details text in the row: a 34-pixel
                    // row with a 14-pixel font gives (34 - 14) / 2 = 10 above and below, and the
                    // horizontal margin is 2.
                    Size itemMargin = new Size(2, (bounds.Height - SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsFont.Height) / 2);
                    using (StringFormat format = new StringFormat() { FormatFlags = StringFormatFlags.NoWrap, Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                    {
                        int imageWidth = 0;
                        if (displayedColumns.Count > 0)
                            imageWidth = displayedColumns[0].Width;
                        // One rectangle r travels across all columns; its starting width is
                        // replaced inside the loop, so only its left, top and height carry over.
                        RectangleF r = new RectangleF(bounds.Left + itemMargin.Width, bounds.Top + itemMargin.Height, imageWidth - 2 * itemMargin.Width, bounds.Height - 2 * itemMargin.Height);
                        foreach (var column in displayedColumns)
                        {
                            format.Alignment = calcAlignment(column); 

                            // The width is reset from each column, so the Name-column shrink for
                            // checkbox and icon space never reaches the next column.
                            r.Width = column.Width - 2 * itemMargin.Width; 
                            // Text colour priority is disabled, then selected, then normal.
                            Color color = appearanceInfo.DetailsContentNormalForegroundColor;
                            if ((state & ItemState.Disabled) != 0)
                                color = appearanceInfo.DetailsContentDisabledForegroundColor;
                            else if ((state & ItemState.Selected) != 0)
                                color = appearanceInfo.DetailsContentSelectedForegroundColor;
                            using (Brush brush = new SolidBrush(color))
                            {
                                // In the Name column the text is pushed right to leave room for
                                // the checkbox and file icon: 38 pixels when both are shown, 20
                                // for either alone, none otherwise.
                                const int spaceForCheckBoxAndIcon = 38;
                                const int spaceForCheckBox = 20; 
                                const int spaceForIcon = 20; 
                                int dr = 0;
                                if (column.Type == ColumnType.Name)
                                {
                                    if (ImageListView.ShowCheckBoxes && ImageListView.ShowFileIcons)
                                    {
                                        dr += spaceForCheckBoxAndIcon;
                                    }
                                    else if (ImageListView.ShowCheckBoxes)
                                    {
                                        dr += spaceForCheckBox;
                                    }
                                    else if (ImageListView.ShowFileIcons)
                                    {
                                        dr += spaceForIcon;
                                    }
                                }
                                r.X += dr; 
                                r.Width -= dr; 

                            // Rating images are drawn only when both star images are set; with
                            // either one missing, the rating column falls through to plain subitem
                            // text.
                            if (column.Type == ColumnType.Rating && ImageListView.RatingImage != null && ImageListView.EmptyRatingImage != null)
                                {
                                    // The rating comes from the item's GetSimpleRating via
                                    // ReflectionHelpers; a value of 0 or less draws nothing, not
                                    // even empty stars.
                                    int rating = ReflectionHelpers.CallMethod<int>(item, "GetSimpleRating");
                                    if (rating > 0)
                                    {
                                        int imageStep = ImageListView.RatingImage.Width;
                                        int imageY = (int)(r.Top + (r.Height - ImageListView.RatingImage.Height) / 2f);
                                        // Five slots, each one RatingImage wide, start at r's left
                                        // edge: a rating of 3 draws three full images and two
                                        // empty ones, each vertically centred in r.
                                        for (int i = 1; i <= 5; i++)
                                        {
                                            var image = rating >= i ? ImageListView.RatingImage : ImageListView.EmptyRatingImage;
                                            g.DrawImage(image, r.Left + (i - 1) * imageStep, imageY);
                                        }
                                    }
                                }
                                else if (column.Type == ColumnType.Custom)
                                {
                                    // Custom columns are keyed by the column's Guid, read through
                                    // ReflectionHelpers, and their text comes from the Guid
                                    // overload of GetSubItemText.
                                    var guid = ReflectionHelpers.GetProperty<Guid>(column, "Guid"); 

                                    var text = item.GetSubItemText(guid); 
                                    g.DrawString(text, ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsFont, brush, r, format);
                                }
                                else
                                {
                                    g.DrawString(getSubItemText(item, column), ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DetailsFont, brush, r, format);
                                }

                                // The Name-column shift is undone before advancing by the full
                                // column width, so the next column starts at its own left edge
                                // plus the 2-pixel margin.
                                r.X -= dr;
                            }
                            r.X += column.Width;
                        }
                    }

                    using (Pen pen = new Pen(appearanceInfo.DetailsLineColorBetweenRows))
                    {
                        // A one-pixel separator runs along the row's bottom pixel line, from the
                        // left edge to Right - 1.
                        g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                    }
                }
            }
            else
                base.DrawItem(g, item, state, bounds);
        }

        /// <summary>
        /// Items whose Tag implements IImageListViewItemInfoProvider take dates, extension, size
        /// and dimensions from that provider; other columns and other items use the item's own
        /// subitem text.
        /// </summary>
        private static string getSubItemText(ImageListViewItem item, ImageListView.ImageListViewColumnHeader column)
        {
            var provider = item.Tag as IImageListViewItemInfoProvider;
            if (provider == null)
                return item.GetSubItemText(column.Type);
            switch (column.Type)
            {
                case ColumnType.ChangeDate:
                case ColumnType.CreationDate:
                case ColumnType.LastAccess:
                    // All three date columns show the same FileDate, in the current culture's
                    // general short date and short time pattern.
                    return provider.FileDate.ToString("g");
                case ColumnType.Ext:
                    // The extension is upper-cased and trimmed of dots at both ends: ".jpg"
                    // becomes "JPG".
                    return provider.FileExtension.ToUpperInvariant().Trim('.');
                case ColumnType.Size:
                    return ImageFileInformationHelper.FormatSize(provider.FileSize);
                case ColumnType.Dimensions:
                    // Width by height: 1920 and 1080 give "1920x1080".
                    return string.Format("{0}x{1}", provider.PixelWidth, provider.PixelHeight);
                default:
                    return item.GetSubItemText(column.Type);
            }
        }

        /// <summary>
        /// Size is right-aligned, and the listed text columns and Custom are left-aligned. Any
        /// ColumnType not listed throws ArgumentOutOfRangeException while the row is drawn, so
        /// every column type a view displays must appear here.
        /// </summary>
        static StringAlignment calcAlignment(ImageListView.ImageListViewColumnHeader column)
        {
            switch (column.Type)
            {
                case ColumnType.Name:
                case ColumnType.ItemType:
                case ColumnType.CreationDate:
                case ColumnType.ChangeDate:
                case ColumnType.LastAccess:
                case ColumnType.Ext:
                case ColumnType.Attributes:
                case ColumnType.Path:
                case ColumnType.Folder:
                case ColumnType.Dimensions:

                case ColumnType.Title:
                case ColumnType.Subject:
                case ColumnType.Album:
                case ColumnType.AlbumArtist:
                case ColumnType.Artist:
                case ColumnType.BitRate:
                case ColumnType.BuyNow:
                case ColumnType.Chapter:
                case ColumnType.Copyright:
                case ColumnType.Duration:
                case ColumnType.EncodedBy:
                case ColumnType.Genre:
                case ColumnType.Publisher:
                case ColumnType.Rating:
                case ColumnType.Year:
                    return StringAlignment.Near; 
                case ColumnType.Size:
                    return StringAlignment.Far;
                case ColumnType.Custom:
                {
                    return StringAlignment.Near; 
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
