// Stand-in for Manina.Windows.Forms (ImageListView): a scrolling list of image items shown as
// thumbnails in rows or as a details table with columns. Layout sizes and all painting come
// from the renderer (SetRenderer; DefaultRenderer unless another is set). Clicks select
// (Ctrl toggles, Shift extends when MultiSelect), selected items can be dragged out as files,
// and files dropped in become items unless a DropFiles handler cancels.
namespace Manina.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Manina.Windows.Forms.ImageListViewItemAdaptors;
    using Manina.Windows.Forms.ImageListViewRenderers;

    public partial class ImageListView : Control
    {
        // Read by name from outside, so the name stays.
        private ImageListViewRenderer mRenderer;

        protected internal readonly ImageListViewLayoutManager layoutManager;

        private readonly VScrollBar _scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private ImageListViewColor _colors = ImageListViewColor.Default;
        private View _view = View.Thumbnails;
        private Size _thumbnailSize = new Size(96, 96);
        private int _hoveredIndex = -1;
        private int _hoveredColumn = -1;
        private int _anchorIndex = -1;
        private Point _mouseDownLocation;
        private bool _suppressSelectionEvent;

        public ImageListView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Items = new ImageListViewItemCollection(this);
            SelectedItems = new ImageListViewSelectedItemCollection(this);
            Columns = new ImageListViewColumnHeaderCollection(this);
            layoutManager = new ImageListViewLayoutManager(this);
            DefaultAdaptor = new FileSystemAdaptor();
            _scrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_scrollBar);
            SetRenderer(new DefaultRenderer());
        }

        public event ItemClickEventHandler ItemClick;

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public event EventHandler SelectionChanged;

        public event CacheErrorEventHandler CacheError;

        public event DropFilesEventHandler DropFiles;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageListViewItemCollection Items { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageListViewSelectedItemCollection SelectedItems { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageListViewColumnHeaderCollection Columns { get; }

        public ImageListViewColor Colors
        {
            get => _colors;
            set
            {
                _colors = value ?? ImageListViewColor.Default;
                Invalidate();
            }
        }

        [DefaultValue(View.Thumbnails)]
        public View View
        {
            get => _view;
            set
            {
                _view = value;
                updateLayout();
            }
        }

        public Size ThumbnailSize
        {
            get => _thumbnailSize;
            set
            {
                if (_thumbnailSize != value)
                {
                    _thumbnailSize = value;
                    foreach (var item in Items)
                    {
                        item.Update();
                    }

                    updateLayout();
                }
            }
        }

        [DefaultValue(SortOrder.None)]
        public SortOrder SortOrder { get; set; }

        public int SortColumn { get; set; }

        public SortOrder GroupOrder { get; set; }

        public int GroupColumn { get; set; }

        public Image DefaultImage { get; set; }

        public Image ErrorImage { get; set; }

        public Image RatingImage { get; set; }

        public Image EmptyRatingImage { get; set; }

        public bool AllowColumnClick { get; set; } = true;

        public bool AllowDrag { get; set; }

        [DefaultValue(true)]
        public bool MultiSelect { get; set; } = true;

        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;

        public Font ColumnHeaderFont { get; set; }

        public Font GroupHeaderFont { get; set; }

        public string PersistentCacheDirectory { get; set; } = string.Empty;

        public long PersistentCacheSize { get; set; }

        public bool RetryOnError { get; set; }

        public bool ShellIconFallback { get; set; } = true;

        public bool ShowCheckBoxes { get; set; }

        public bool ShowFileIcons { get; set; }

        public bool IsOnHoverMenu { get; set; }

        public UseEmbeddedThumbnails UseEmbeddedThumbnails { get; set; } = UseEmbeddedThumbnails.Auto;

        /// <summary>Whether thumbnails are turned as the pictures' Exif orientation says.</summary>
        public bool AutoRotateThumbnails { get; set; } = true;

        internal ImageListViewItemAdaptor DefaultAdaptor { get; }

        internal ImageListViewItem FocusedItem { get; set; }

        internal ImageListViewRenderer Renderer => mRenderer;

        internal int ScrollOffset => _scrollBar.Visible ? _scrollBar.Value : 0;

        public void SetRenderer(ImageListViewRenderer renderer)
        {
            SetRenderer(renderer, true);
        }

        /// <summary>
        /// The old renderer is disposed when releaseOldRenderer is true.
        /// </summary>
        public void SetRenderer(ImageListViewRenderer renderer, bool releaseOldRenderer)
        {
            if (renderer == null)
            {
                throw new ArgumentNullException(nameof(renderer));
            }

            var old = mRenderer;
            mRenderer = renderer;
            renderer.ImageListView = this;
            if (releaseOldRenderer && old != null && !ReferenceEquals(old, renderer))
            {
                old.Dispose();
            }

            updateLayout();
        }

        public void HitTest(Point point, out HitInfo hitInfo)
        {
            var column = -1;
            if (View == View.Details && point.Y < layoutManager.ColumnHeaderBounds.Bottom)
            {
                var x = layoutManager.ColumnHeaderBounds.Left;
                var displayed = Columns.GetDisplayedColumns();
                for (var i = 0; i < displayed.Count; i++)
                {
                    if (point.X >= x && point.X < x + displayed[i].Width)
                    {
                        column = Columns.IndexOf(displayed[i]);
                        break;
                    }

                    x += displayed[i].Width;
                }

                hitInfo = new HitInfo(-1, column);
                return;
            }

            hitInfo = new HitInfo(layoutManager.GetItemIndexAt(point), column);
        }

        public void EnsureVisible(int itemIndex)
        {
            if (itemIndex < 0 || itemIndex >= Items.Count || !_scrollBar.Visible)
            {
                return;
            }

            var bounds = layoutManager.GetItemBounds(itemIndex);
            var area = layoutManager.ItemAreaBounds;
            if (bounds.Top < area.Top)
            {
                setScroll(_scrollBar.Value - (area.Top - bounds.Top));
            }
            else if (bounds.Bottom > area.Bottom)
            {
                setScroll(_scrollBar.Value + (bounds.Bottom - area.Bottom));
            }
        }

        public void ClearSelection()
        {
            changeSelection(() =>
            {
                foreach (var item in Items)
                {
                    item.Selected = false;
                }
            });
        }

        protected virtual void OnItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        protected virtual void OnItemDoubleClick(ItemClickEventArgs e) => ItemDoubleClick?.Invoke(this, e);

        protected virtual void OnSelectionChanged(EventArgs e) => SelectionChanged?.Invoke(this, e);

        protected virtual void OnCacheError(CacheErrorEventArgs e) => CacheError?.Invoke(this, e);

        /// <summary>
        /// Adds the dropped files as items at the drop place unless a handler cancels.
        /// </summary>
        protected virtual void OnDropFiles(DropFileEventArgs e)
        {
            DropFiles?.Invoke(this, e);
            if (e.Cancel)
            {
                return;
            }

            var index = e.Index < 0 ? Items.Count : Math.Min(e.Index, Items.Count);
            foreach (var file in e.FileNames)
            {
                Items.Insert(index++, new ImageListViewItem(file));
            }
        }

        internal void OnSelectionChangedInternal()
        {
            Invalidate();
            if (!_suppressSelectionEvent)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        internal void ReportCacheError(ImageListViewItem item, Exception error)
        {
            void raise() => OnCacheError(new CacheErrorEventArgs(item, error));

            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(raise);
            }
            else
            {
                raise();
            }
        }

        internal void InvalidateFromAnyThread()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke((Action)Invalidate);
            }
            else
            {
                Invalidate();
            }
        }

        internal void OnItemsChanged()
        {
            updateLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            updateLayout();
        }

        /// <summary>
        /// Paints the background, the visible column headers in Details view and the visible items;
        /// no group headers are drawn here, unlike the library, which draws them when items are
        /// grouped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var renderer = mRenderer;
            renderer.DrawBackground(e.Graphics, ClientRectangle);

            if (View == View.Details)
            {
                var header = layoutManager.ColumnHeaderBounds;
                var x = header.Left;
                foreach (var column in Columns.GetDisplayedColumns())
                {
                    var state = ColumnState.None;
                    if (Columns.IndexOf(column) == _hoveredColumn)
                    {
                        state |= ColumnState.Hovered;
                    }

                    if (Columns.IndexOf(column) == SortColumn)
                    {
                        state |= ColumnState.HasSortIndicator;
                    }

                    renderer.DrawColumnHeader(e.Graphics, column, state, new Rectangle(x, header.Top, column.Width, header.Height));
                    x += column.Width;
                }
            }

            var area = layoutManager.ItemAreaBounds;
            var clip = e.Graphics.Clip;
            e.Graphics.SetClip(area, System.Drawing.Drawing2D.CombineMode.Intersect);
            for (var i = layoutManager.FirstVisible; i <= layoutManager.LastVisible && i < Items.Count; i++)
            {
                var item = Items[i];
                var state = ItemState.None;
                if (item.Selected)
                {
                    state |= ItemState.Selected;
                }

                if (item.Focused)
                {
                    state |= ItemState.Focused;
                }

                if (i == _hoveredIndex)
                {
                    state |= ItemState.Hovered;
                }

                if (!Enabled || !item.Enabled)
                {
                    state |= ItemState.Disabled;
                }

                renderer.DrawItem(e.Graphics, item, state, layoutManager.GetItemBounds(i));
            }

            e.Graphics.Clip = clip;
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitTest(e.Location, out var hit);
            if (hit.ItemIndex != _hoveredIndex || hit.ColumnIndex != _hoveredColumn)
            {
                _hoveredIndex = hit.ItemIndex;
                _hoveredColumn = hit.ColumnIndex;
                Invalidate();
            }

            var dragSize = SystemInformation.DragSize;
            if (AllowDrag && e.Button == MouseButtons.Left && SelectedItems.Count > 0 &&
                (Math.Abs(e.X - _mouseDownLocation.X) > dragSize.Width || Math.Abs(e.Y - _mouseDownLocation.Y) > dragSize.Height))
            {
                var files = SelectedItems.Select(i => i.FileName).Where(f => !string.IsNullOrEmpty(f)).ToArray();
                if (files.Length > 0)
                {
                    DoDragDrop(new DataObject(DataFormats.FileDrop, files), DragDropEffects.Copy);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoveredIndex = -1;
            _hoveredColumn = -1;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _mouseDownLocation = e.Location;
            HitTest(e.Location, out var hit);

            if (hit.ColumnHit)
            {
                if (AllowColumnClick && e.Button == MouseButtons.Left)
                {
                    SortColumn = hit.ColumnIndex;
                    SortOrder = SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                    Items.Sort(SortColumn, SortOrder);
                }

                return;
            }

            if (!hit.ItemHit)
            {
                if (e.Button == MouseButtons.Left && (ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
                {
                    ClearSelection();
                }

                return;
            }

            var item = Items[hit.ItemIndex];
            changeSelection(() =>
            {
                if (MultiSelect && (ModifierKeys & Keys.Shift) != 0 && _anchorIndex >= 0)
                {
                    var from = Math.Min(_anchorIndex, hit.ItemIndex);
                    var to = Math.Max(_anchorIndex, hit.ItemIndex);
                    for (var i = 0; i < Items.Count; i++)
                    {
                        Items[i].Selected = i >= from && i <= to;
                    }
                }
                else if (MultiSelect && (ModifierKeys & Keys.Control) != 0)
                {
                    item.Selected = !item.Selected;
                    _anchorIndex = hit.ItemIndex;
                }
                else if (!item.Selected || e.Button == MouseButtons.Left)
                {
                    // A right click on a selected item keeps the selection for its context menu.
                    foreach (var other in Items)
                    {
                        other.Selected = ReferenceEquals(other, item);
                    }

                    _anchorIndex = hit.ItemIndex;
                }
            });

            // Focus moves only on mouse clicks in this stub, which handles no keys; the library
            // also moves focus and selection with the arrow keys.
            FocusedItem = item;
            OnItemClick(new ItemClickEventArgs(item, e.Location, e.Button));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            HitTest(e.Location, out var hit);
            if (hit.ItemHit)
            {
                OnItemDoubleClick(new ItemClickEventArgs(Items[hit.ItemIndex], e.Location, e.Button));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible)
            {
                setScroll(_scrollBar.Value - e.Delta / 120 * Math.Max(1, layoutManager.RowHeight / 2));
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            if (AllowDrop && drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (AllowDrop && drgevent.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0)
            {
                HitTest(PointToClient(new Point(drgevent.X, drgevent.Y)), out var hit);
                OnDropFiles(new DropFileEventArgs(hit.ItemHit ? hit.ItemIndex : Items.Count, files));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mRenderer?.Dispose();
                DefaultAdaptor.Dispose();
            }

            base.Dispose(disposing);
        }

        private void changeSelection(Action change)
        {
            var before = SelectedItems.ToArray();
            _suppressSelectionEvent = true;
            try
            {
                change();
            }
            finally
            {
                _suppressSelectionEvent = false;
            }

            if (!before.SequenceEqual(SelectedItems))
            {
                OnSelectionChanged(EventArgs.Empty);
            }

            Invalidate();
        }

        private void updateLayout()
        {
            if (mRenderer == null)
            {
                return;
            }

            layoutManager.Update(_scrollBar.Visible ? _scrollBar.Width : 0);
            var overflow = layoutManager.ContentHeight - layoutManager.ItemAreaBounds.Height;
            if (overflow > 0)
            {
                if (!_scrollBar.Visible)
                {
                    _scrollBar.Visible = true;
                    layoutManager.Update(_scrollBar.Width);
                    overflow = layoutManager.ContentHeight - layoutManager.ItemAreaBounds.Height;
                }

                // A control not laid out yet has a negative item area: the range stays from 0 up.
                _scrollBar.Maximum = Math.Max(0, Math.Max(0, overflow) + layoutManager.ItemAreaBounds.Height - 1);
                _scrollBar.LargeChange = Math.Max(1, layoutManager.ItemAreaBounds.Height);
                _scrollBar.SmallChange = Math.Max(1, layoutManager.RowHeight / 2);
                setScroll(_scrollBar.Value);
            }
            else if (_scrollBar.Visible)
            {
                _scrollBar.Value = 0;
                _scrollBar.Visible = false;
                layoutManager.Update(0);
            }

            Invalidate();
        }

        private void setScroll(int value)
        {
            var max = Math.Max(0, _scrollBar.Maximum - _scrollBar.LargeChange + 1);
            _scrollBar.Value = Math.Max(0, Math.Min(max, value));
            layoutManager.UpdateVisibleRange();
            Invalidate();
        }
    }
}
