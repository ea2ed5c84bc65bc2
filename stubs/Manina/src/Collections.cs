// Stand-in for Manina.Windows.Forms (ImageListView): the item, selection and column
// collections of the list.
namespace Manina.Windows.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public partial class ImageListView
    {
        public sealed class ImageListViewItemCollection : IList<ImageListViewItem>
        {
            private readonly ImageListView _owner;
            private readonly List<ImageListViewItem> _items = new List<ImageListViewItem>();

            internal ImageListViewItemCollection(ImageListView owner)
            {
                _owner = owner;
            }

            public int Count => _items.Count;

            public bool IsReadOnly => false;

            public ImageListViewItem this[int index]
            {
                get => _items[index];
                set
                {
                    detach(_items[index]);
                    _items[index] = attach(value, null);
                    _owner.OnItemsChanged();
                }
            }

            public void Add(ImageListViewItem item) => Insert(_items.Count, item);

            public void Add(ImageListViewItem item, ImageListViewItemAdaptor adaptor) => insert(_items.Count, item, adaptor);

            public void Add(string fileName) => Add(new ImageListViewItem(fileName));

            public void AddRange(ImageListViewItem[] items) => AddRange(items, null);

            /// <summary>
            /// The adaptor gives the thumbnails and details of the added items.
            /// </summary>
            public void AddRange(ImageListViewItem[] items, ImageListViewItemAdaptor adaptor)
            {
                foreach (var item in items)
                {
                    _items.Add(attach(item, adaptor));
                }

                _owner.OnItemsChanged();
            }

            public void Insert(int index, ImageListViewItem item) => insert(index, item, null);

            public bool Remove(ImageListViewItem item)
            {
                var index = _items.IndexOf(item);
                if (index < 0)
                {
                    return false;
                }

                RemoveAt(index);
                return true;
            }

            public void RemoveAt(int index)
            {
                var item = _items[index];
                var wasSelected = item.Selected;
                _items.RemoveAt(index);
                detach(item);
                _owner.OnItemsChanged();
                if (wasSelected)
                {
                    _owner.OnSelectionChangedInternal();
                }
            }

            public void Clear()
            {
                var hadSelection = _items.Any(i => i.Selected);
                foreach (var item in _items)
                {
                    detach(item);
                }

                _items.Clear();
                _owner.OnItemsChanged();
                if (hadSelection)
                {
                    _owner.OnSelectionChangedInternal();
                }
            }

            public int IndexOf(ImageListViewItem item) => _items.IndexOf(item);

            public bool Contains(ImageListViewItem item) => _items.Contains(item);

            public void CopyTo(ImageListViewItem[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);

            public IEnumerator<ImageListViewItem> GetEnumerator() => _items.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            internal void Sort(int columnIndex, SortOrder order)
            {
                if (order == SortOrder.None || columnIndex < 0 || columnIndex >= _owner.Columns.Count)
                {
                    return;
                }

                var type = _owner.Columns[columnIndex].Type;
                var sign = order == SortOrder.Descending || order == SortOrder.ByPathDescending ? -1 : 1;
                var byPath = order == SortOrder.ByPathAscending || order == SortOrder.ByPathDescending;
                _items.Sort((a, b) => sign * string.Compare(
                    byPath ? a.FileName : a.GetSubItemText(type),
                    byPath ? b.FileName : b.GetSubItemText(type),
                    StringComparison.CurrentCultureIgnoreCase));
                _owner.OnItemsChanged();
            }

            private void insert(int index, ImageListViewItem item, ImageListViewItemAdaptor adaptor)
            {
                _items.Insert(index, attach(item, adaptor));
                _owner.OnItemsChanged();
            }

            private ImageListViewItem attach(ImageListViewItem item, ImageListViewItemAdaptor adaptor)
            {
                if (item.ImageListView != null && !ReferenceEquals(item.ImageListView, _owner))
                {
                    throw new InvalidOperationException("The item belongs to another list.");
                }

                item.ImageListView = _owner;
                if (adaptor != null)
                {
                    item.Adaptor = adaptor;
                }

                return item;
            }

            private void detach(ImageListViewItem item)
            {
                if (ReferenceEquals(_owner.FocusedItem, item))
                {
                    _owner.FocusedItem = null;
                }

                item.ImageListView = null;
            }
        }

        /// <summary>
        /// The selected items, in list order.
        /// </summary>
        public sealed class ImageListViewSelectedItemCollection : IEnumerable<ImageListViewItem>
        {
            private readonly ImageListView _owner;

            internal ImageListViewSelectedItemCollection(ImageListView owner)
            {
                _owner = owner;
            }

            public int Count => _owner.Items.Count(i => i.Selected);

            public ImageListViewItem this[int index] => _owner.Items.Where(i => i.Selected).ElementAt(index);

            public IEnumerator<ImageListViewItem> GetEnumerator() => _owner.Items.Where(i => i.Selected).ToList().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public class ImageListViewColumnHeader
        {
            private int _width;
            private bool _visible = true;

            public ImageListViewColumnHeader()
                : this(ColumnType.Name)
            {
            }

            public ImageListViewColumnHeader(ColumnType type)
                : this(type, null, 100)
            {
            }

            public ImageListViewColumnHeader(ColumnType type, int width)
                : this(type, null, width)
            {
            }

            public ImageListViewColumnHeader(ColumnType type, string text, int width)
            {
                Type = type;
                Text = text;
                _width = width;
            }

            public ColumnType Type { get; set; }

            public Guid Guid { get; } = Guid.NewGuid();

            /// <summary>
            /// The column type's name when no text was given.
            /// </summary>
            public string Text
            {
                get => _text ?? Type.ToString();
                set => _text = value;
            }

            private string _text;

            public int Width
            {
                get => _width;
                set
                {
                    _width = value;
                    ImageListView?.OnItemsChanged();
                }
            }

            public bool Visible
            {
                get => _visible;
                set
                {
                    _visible = value;
                    ImageListView?.OnItemsChanged();
                }
            }

            public int DisplayIndex => ImageListView?.Columns.GetDisplayedColumns().IndexOf(this) ?? -1;

            public ImageListView ImageListView { get; internal set; }
        }

        public sealed class ImageListViewColumnHeaderCollection : IEnumerable<ImageListViewColumnHeader>
        {
            private readonly ImageListView _owner;
            private readonly List<ImageListViewColumnHeader> _columns = new List<ImageListViewColumnHeader>();

            internal ImageListViewColumnHeaderCollection(ImageListView owner)
            {
                _owner = owner;
            }

            public int Count => _columns.Count;

            public ImageListViewColumnHeader this[int index] => _columns[index];

            public void Add(ImageListViewColumnHeader column)
            {
                column.ImageListView = _owner;
                _columns.Add(column);
                _owner.OnItemsChanged();
            }

            public void Add(ColumnType type) => Add(new ImageListViewColumnHeader(type));

            public void Add(ColumnType type, int width) => Add(new ImageListViewColumnHeader(type, width));

            public void Clear()
            {
                _columns.Clear();
                _owner.OnItemsChanged();
            }

            public int IndexOf(ImageListViewColumnHeader column) => _columns.IndexOf(column);

            /// <summary>
            /// The visible columns in display order.
            /// </summary>
            public List<ImageListViewColumnHeader> GetDisplayedColumns() => _columns.Where(c => c.Visible).ToList();

            internal ImageListViewColumnHeader Find(Guid guid) => _columns.FirstOrDefault(c => c.Guid == guid);

            public IEnumerator<ImageListViewColumnHeader> GetEnumerator() => _columns.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
