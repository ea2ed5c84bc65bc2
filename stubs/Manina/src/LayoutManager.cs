// Stand-in for Manina.Windows.Forms (ImageListView): places the items. Thumbnails go in rows
// as wide as the list allows; details put one item per row below the column headers. Sizes
// come from the renderer.
namespace Manina.Windows.Forms
{
    using System;
    using System.Drawing;

    public class ImageListViewLayoutManager
    {
        private readonly ImageListView _owner;
        private Size _itemSize;
        private Size _itemMargin;
        private int _columns = 1;

        internal ImageListViewLayoutManager(ImageListView owner)
        {
            _owner = owner;
        }

        public Rectangle ItemAreaBounds { get; private set; }

        public Rectangle ColumnHeaderBounds { get; private set; }

        public int FirstVisible { get; private set; }

        public int LastVisible { get; private set; } = -1;

        internal int RowHeight => _itemSize.Height + _itemMargin.Height;

        internal int ContentHeight { get; private set; }

        /// <summary>
        /// The item's rectangle on the control, scrolling included.
        /// </summary>
        public Rectangle GetItemBounds(int itemIndex)
        {
            var row = itemIndex / _columns;
            var column = itemIndex % _columns;
            var area = ItemAreaBounds;
            return new Rectangle(
                area.Left + _itemMargin.Width / 2 + column * (_itemSize.Width + _itemMargin.Width),
                area.Top + _itemMargin.Height / 2 + row * RowHeight - _owner.ScrollOffset,
                _itemSize.Width,
                _itemSize.Height);
        }

        internal int GetItemIndexAt(Point point)
        {
            if (!ItemAreaBounds.Contains(point))
            {
                return -1;
            }

            for (var i = FirstVisible; i <= LastVisible && i < _owner.Items.Count; i++)
            {
                if (GetItemBounds(i).Contains(point))
                {
                    return i;
                }
            }

            return -1;
        }

        internal void Update(int scrollBarWidth)
        {
            var renderer = _owner.Renderer;
            var view = _owner.View;
            _itemSize = renderer.MeasureItem(view);
            _itemMargin = renderer.MeasureItemMargin(view);

            var client = _owner.ClientRectangle;
            client.Width -= scrollBarWidth;
            var headerHeight = view == View.Details ? renderer.MeasureColumnHeaderHeight() : 0;
            ColumnHeaderBounds = new Rectangle(client.Left, client.Top, client.Width, headerHeight);

            var e = new LayoutEventArgs(new Rectangle(client.Left, client.Top + headerHeight, client.Width, Math.Max(0, client.Height - headerHeight)));
            renderer.OnLayout(e);
            ItemAreaBounds = e.ItemAreaBounds;

            var step = Math.Max(1, _itemSize.Width + _itemMargin.Width);
            _columns = view == View.Details ? 1 : Math.Max(1, ItemAreaBounds.Width / step);
            var rows = (_owner.Items.Count + _columns - 1) / _columns;
            ContentHeight = rows * RowHeight;
            UpdateVisibleRange();
        }

        internal void UpdateVisibleRange()
        {
            var rowHeight = Math.Max(1, RowHeight);
            var firstRow = Math.Max(0, _owner.ScrollOffset / rowHeight);
            var lastRow = (_owner.ScrollOffset + ItemAreaBounds.Height) / rowHeight;
            FirstVisible = firstRow * _columns;
            LastVisible = Math.Min(_owner.Items.Count - 1, (lastRow + 1) * _columns - 1);
        }
    }
}
