// Stand-in for Manina.Windows.Forms (ImageListView): one image in the list. Its thumbnail and
// details come from the adaptor it was added with (a FileSystemAdaptor for file paths); the
// thumbnail is made in the background the first time the item is drawn.
namespace Manina.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using Manina.Windows.Forms.ImageListViewItemAdaptors;

    public class ImageListViewItem
    {
        private readonly Dictionary<ColumnType, string> _subItemTexts = new Dictionary<ColumnType, string>();
        private Dictionary<ColumnType, string> _details;
        private string _text;
        private bool _selected;
        private Image _thumbnail;
        private Size _thumbnailSize;
        private int _thumbnailLoading;

        public ImageListViewItem()
        {
        }

        public ImageListViewItem(string fileName)
            : this(fileName, null)
        {
        }

        public ImageListViewItem(object key, string text)
        {
            VirtualItemKey = key;
            if (key is string path)
            {
                FileName = path;
            }

            _text = text;
        }

        public object VirtualItemKey { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The file name without folder when no text was given.
        /// </summary>
        public string Text
        {
            get => _text ?? (string.IsNullOrEmpty(FileName) ? string.Empty : Path.GetFileName(FileName));
            set
            {
                _text = value;
                ImageListView?.Invalidate();
            }
        }

        public object Tag { get; set; }

        public Guid Guid { get; } = Guid.NewGuid();

        public bool Enabled { get; set; } = true;

        public ImageListView ImageListView { get; internal set; }

        internal ImageListView.ImageListViewItemAdaptor Adaptor { get; set; }

        public int Index => ImageListView?.Items.IndexOf(this) ?? -1;

        public bool Selected
        {
            get => _selected;
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    ImageListView?.OnSelectionChangedInternal();
                }
            }
        }

        public bool Focused
        {
            get => ImageListView != null && ReferenceEquals(ImageListView.FocusedItem, this);
            set
            {
                if (ImageListView != null)
                {
                    ImageListView.FocusedItem = value ? this : (Focused ? null : ImageListView.FocusedItem);
                }
            }
        }

        /// <summary>
        /// Drops the thumbnail and details, so they are read again, and redraws.
        /// </summary>
        public void Update()
        {
            _thumbnail = null;
            _details = null;
            ImageListView?.Invalidate();
        }

        public void SetSubItemText(ColumnType type, string text)
        {
            _subItemTexts[type] = text;
            ImageListView?.Invalidate();
        }

        public override string ToString() => Text;

        internal string GetSubItemText(Guid columnGuid)
        {
            var column = ImageListView?.Columns.Find(columnGuid);
            return column == null ? string.Empty : GetSubItemText(column.Type);
        }

        internal string GetSubItemText(ColumnType type)
        {
            if (_subItemTexts.TryGetValue(type, out var text))
            {
                return text;
            }

            if (type == ColumnType.Name)
            {
                return Text;
            }

            var details = getDetails();
            if (details.TryGetValue(type, out text))
            {
                return text;
            }

            // Both generations of column names give the same detail.
            return details.TryGetValue(synonymOf(type), out text) ? text : string.Empty;
        }

        internal Image GetCachedImage(CachedImageType imageType)
        {
            var list = ImageListView;
            if (list == null)
            {
                return null;
            }

            var size = imageType == CachedImageType.Thumbnail ? list.ThumbnailSize
                : imageType == CachedImageType.LargeIcon ? new Size(32, 32) : new Size(16, 16);
            if (_thumbnail != null && _thumbnailSize == size)
            {
                return _thumbnail;
            }

            if (Interlocked.CompareExchange(ref _thumbnailLoading, 1, 0) == 0)
            {
                ThreadPool.QueueUserWorkItem(_ => loadThumbnail(list, size));
            }

            return null;
        }

        private void loadThumbnail(ImageListView list, Size size)
        {
            try
            {
                var adaptor = Adaptor ?? list.DefaultAdaptor;
                var image = adaptor.GetThumbnail(VirtualItemKey ?? FileName, size, list.UseEmbeddedThumbnails, list.AutoRotateThumbnails, false);
                _thumbnail = image ?? list.ErrorImage;
                _thumbnailSize = size;
            }
            catch (Exception x)
            {
                _thumbnail = list.ErrorImage;
                _thumbnailSize = size;
                list.ReportCacheError(this, x);
            }
            finally
            {
                Interlocked.Exchange(ref _thumbnailLoading, 0);
                list.InvalidateFromAnyThread();
            }
        }

        private Dictionary<ColumnType, string> getDetails()
        {
            if (_details != null)
            {
                return _details;
            }

            var details = new Dictionary<ColumnType, string>();
            var adaptor = Adaptor ?? ImageListView?.DefaultAdaptor;
            var key = VirtualItemKey ?? FileName;
            if (adaptor != null && key != null)
            {
                try
                {
                    foreach (var detail in adaptor.GetDetails(key, false) ?? new Utility.Tuple<ColumnType, string, object>[0])
                    {
                        details[detail.Item1] = toText(detail.Item3) ?? detail.Item2;
                    }
                }
                catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is ArgumentException)
                {
                    ImageListView?.ReportCacheError(this, x);
                }
            }

            return _details = details;
        }

        private static string toText(object value)
        {
            switch (value)
            {
                case null: return null;
                case DateTime d: return d.ToString("g", CultureInfo.CurrentCulture);
                case long l: return Utility.FormatSize(l);
                case Size s: return $"{s.Width} x {s.Height}";
                default: return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        private static ColumnType synonymOf(ColumnType type)
        {
            switch (type)
            {
                case ColumnType.Size: return ColumnType.FileSize;
                case ColumnType.FileSize: return ColumnType.Size;
                case ColumnType.ChangeDate: return ColumnType.DateModified;
                case ColumnType.DateModified: return ColumnType.ChangeDate;
                case ColumnType.LastAccess: return ColumnType.DateAccessed;
                case ColumnType.DateAccessed: return ColumnType.LastAccess;
                case ColumnType.Ext: return ColumnType.FileType;
                case ColumnType.FileType: return ColumnType.Ext;
                case ColumnType.Folder: return ColumnType.Path;
                default: return type;
            }
        }
    }
}
