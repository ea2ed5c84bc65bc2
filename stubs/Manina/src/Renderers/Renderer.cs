// Stand-in for Manina.Windows.Forms (ImageListView): renderers size and paint the list. The
// base renderer and DefaultRenderer draw thumbnails with their captions, and detail rows with
// one cell per displayed column.
namespace Manina.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class ImageListView
    {
        public class ImageListViewRenderer : IDisposable
        {
            public ImageListView ImageListView { get; internal set; }

            public virtual void OnLayout(LayoutEventArgs e)
            {
            }

            public virtual Size MeasureItem(View view)
            {
                if (view == View.Details)
                {
                    var width = 0;
                    foreach (var column in ImageListView.Columns.GetDisplayedColumns())
                    {
                        width += column.Width;
                    }

                    return new Size(Math.Max(width, 1), Math.Max(ImageListView.Font.Height + 6, 20));
                }

                var size = ImageListView.ThumbnailSize;
                return new Size(size.Width + 8, size.Height + ImageListView.Font.Height + 12);
            }

            public virtual Size MeasureItemMargin(View view) => view == View.Details ? new Size(0, 0) : new Size(4, 4);

            public virtual int MeasureColumnHeaderHeight() => (ImageListView.ColumnHeaderFont ?? ImageListView.Font).Height + 8;

            public virtual void DrawBackground(Graphics g, Rectangle bounds)
            {
                using (var brush = new SolidBrush(ImageListView.Enabled ? ImageListView.Colors.ControlBackColor : ImageListView.Colors.DisabledBackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            public virtual void DrawColumnHeader(Graphics g, ImageListViewColumnHeader column, ColumnState state, Rectangle bounds)
            {
                var colors = ImageListView.Colors;
                var hovered = (state & ColumnState.Hovered) != 0;
                using (Brush background = new LinearGradientBrush(bounds,
                    hovered ? colors.ColumnHeaderHoverColor1 : colors.ColumnHeaderBackColor1,
                    hovered ? colors.ColumnHeaderHoverColor2 : colors.ColumnHeaderBackColor2,
                    LinearGradientMode.Vertical))
                {
                    g.FillRectangle(background, bounds);
                }

                using (var pen = new Pen(colors.BorderColor))
                {
                    g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                    g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                }

                TextRenderer.DrawText(g, column.Text, ImageListView.ColumnHeaderFont ?? ImageListView.Font,
                    Rectangle.Inflate(bounds, -4, 0), colors.ColumnHeaderForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }

            public virtual void DrawItem(Graphics g, ImageListViewItem item, ItemState state, Rectangle bounds)
            {
                var colors = ImageListView.Colors;
                var disabled = (state & ItemState.Disabled) != 0;
                var selected = (state & ItemState.Selected) != 0;
                var hovered = (state & ItemState.Hovered) != 0;

                if (selected || hovered || disabled)
                {
                    var fill = disabled ? colors.DisabledColor1 : selected ? colors.SelectedColor1 : colors.HoverColor1;
                    var border = disabled ? colors.DisabledBorderColor : selected ? colors.SelectedBorderColor : colors.HoverBorderColor;
                    using (var brush = new SolidBrush(fill))
                    using (var pen = new Pen(border))
                    {
                        g.FillRectangle(brush, bounds);
                        g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }
                }

                var foreColor = disabled ? colors.DisabledForeColor : selected ? colors.SelectedForeColor : colors.ForeColor;

                if (ImageListView.View == View.Details)
                {
                    var x = bounds.Left;
                    foreach (var column in ImageListView.Columns.GetDisplayedColumns())
                    {
                        TextRenderer.DrawText(g, item.GetSubItemText(column.Type), ImageListView.Font,
                            new Rectangle(x + 4, bounds.Top, column.Width - 8, bounds.Height), foreColor,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                        x += column.Width;
                    }

                    return;
                }

                var imageArea = new Rectangle(bounds.Left + 4, bounds.Top + 4, ImageListView.ThumbnailSize.Width, ImageListView.ThumbnailSize.Height);
                var image = item.GetCachedImage(CachedImageType.Thumbnail) ?? ImageListView.DefaultImage;
                if (image != null)
                {
                    g.DrawImage(image, Utility.GetSizedImageBounds(image, imageArea));
                }

                TextRenderer.DrawText(g, item.Text, ImageListView.Font,
                    new Rectangle(bounds.Left + 2, imageArea.Bottom + 2, bounds.Width - 4, bounds.Bottom - imageArea.Bottom - 2),
                    foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }

            public virtual void Dispose()
            {
            }
        }
    }
}

namespace Manina.Windows.Forms.ImageListViewRenderers
{
    /// <summary>
    /// The renderer a list starts with.
    /// </summary>
    public class DefaultRenderer : ImageListView.ImageListViewRenderer
    {
    }
}
