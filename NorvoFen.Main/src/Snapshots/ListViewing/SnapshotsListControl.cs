/*
 * A thumbnail list of snapshots that uses SnapshotsRenderer, single selection, no grouping, and
 * generated rather than embedded thumbnails. SetDataSource replaces all items at once. Each mouse
 * move hit-tests the pointer and passes the item under it to SnapshotsLocalToolTipController,
 * which shows that item's Tooltip text once per hovered item and hides it over empty space, over
 * items without a tooltip, or when the mouse leaves. Errors from background thumbnail processing
 * are logged together with the affected item's file name.
 */
using Manina.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection;
using NorvoFen.Main.Tools.ImagesListViewing;
using MyThumbnailsRenderer = NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyThumbnailsRenderer;

namespace NorvoFen.Main.Snapshots.ListViewing {
    public class SnapshotsListControl : AssetManagementImageList {
        /// <summary>
        /// Created only outside design mode, together with the rest of the run-time setup.
        /// </summary>
        private readonly SnapshotsLocalToolTipController _toolTipController = null;
        public SnapshotsListControl() {
            if (!DesignModeHelper.IsDesignMode) {
                SetRenderer(new SnapshotsRenderer());
                RetryOnError = true;
                ThumbnailSize = DefaultThumbnailSize;
                View = Manina.Windows.Forms.View.Thumbnails;
                AutoRotateThumbnails = false;
                this.UseEmbeddedThumbnails = Manina.Windows.Forms.UseEmbeddedThumbnails.Never;
                GroupOrder = Manina.Windows.Forms.SortOrder.None;
                GroupColumn = -1;

                WantHoverMenuIcon = true;
                MultiSelect = false;

                Columns.Add(Manina.Windows.Forms.ColumnType.DateAccessed, 300);

                _toolTipController = new SnapshotsLocalToolTipController();
            }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Single selection is set again once the control is created, which also covers design
            // mode, where the constructor skips it.
            MultiSelect = false;
        }

        protected override void OnCacheError(CacheErrorEventArgs e) {
            base.OnCacheError(e);

            // A missing item is logged as "NULL" in place of a file name.
            LogCentral.Current.Error(e.Error,
              "Error during snapshots image list view background processing. Item is „" + ((e.Item == null) ? "NULL" : e.Item.FileName) + "“.");
        }
        /// <summary>
        /// Clearing first means a null source leaves the list empty; the new items are added in one
        /// call, each bound through an adaptor to this control.
        /// </summary>
        public void SetDataSource(IEnumerable<MyImageListViewItem> ds) {
            Items.Clear();
            if (ds != null) {
                Items.AddRange(ds.Cast<ImageListViewItem>().ToArray(), new MyImageListViewItemAdaptor(this));
            }

            this.Refresh();
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            this.HitTest(e.Location, out HitInfo hitInfo);

            // An index outside the item range, such as the pointer over empty space, gives null,
            // and the controller then hides the hint.
            int index = hitInfo.ItemIndex;
            ImageListViewItem layout = (index >= 0) && (index < Items.Count)
              ? Items[index]
              : null;

            _toolTipController.NotifyHoverChanged(layout);
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            _toolTipController.NotifyMouseLeave();
        }
    }

    internal sealed class SnapshotsLocalToolTipController {
        private readonly MyToolTipController _toolTip;
        /// <summary>
        /// Index of the item whose hint is showing, or -1 for none; it keeps the hint from being
        /// shown again on every mouse move.
        /// </summary>
        private int _hoverIndex = -1;

        public SnapshotsLocalToolTipController() {
            _toolTip = new MyToolTipController();
            _toolTip.ConfigureMetrics();
            _toolTip.NormalToolTipMaxWidth = 300;
        }

        public void NotifyMouseLeave() {
            _hoverIndex = -1;
            _toolTip.HideHint();
        }

        /// <summary>
        /// The hint is placed exactly at the given point, with no offset.
        /// </summary>
        private Point calcToolTipLocation(Point location) {
            return location;
        }

        public void NotifyHoverChanged(ImageListViewItem currentHoverLayout) {
            if (currentHoverLayout is MyImageListViewItem imageItem && !string.IsNullOrEmpty(imageItem.Tooltip)) {
                // Moving within the same item keeps the hint; moving onto another item shows its
                // hint at the current screen position of the cursor.
                if (_hoverIndex != currentHoverLayout.Index) {
                    _hoverIndex = currentHoverLayout.Index;
                    _toolTip.ShowHint(imageItem.Tooltip, calcToolTipLocation(Control.MousePosition));
                }
            } else {
                // Resetting the index lets the hint appear again when the pointer comes back to
                // the same item.
                _hoverIndex = -1;
                _toolTip.HideHint();
            }
        }
    }

    public sealed class SnapshotsRenderer : MyThumbnailsRenderer {
        public SnapshotsRenderer() : base(true, true) {

        }
    }
}
