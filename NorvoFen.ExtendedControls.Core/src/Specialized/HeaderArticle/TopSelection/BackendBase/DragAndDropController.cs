/*
 * Reorders the items of a TopSelectionRootControl by dragging one onto another. A left press on an
 * item remembers it, selects it and arms a drag; once the pointer moves more than DragDelta in
 * either direction, an OLE drag starts carrying the item's Unique string. While dragging over
 * other items the indicator is placed in front of or behind the hovered item, depending on which
 * half the pointer is in. The drop moves the item in the caller's array, renumbers every Index and
 * selects it. DragIndicatorInformation holds the indicator state the owner reads when it repaints.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal sealed class DragAndDropController
    {
        private readonly TopSelectionRootControl _owner;
        private bool _draggingFromGrid;
        private Point _draggingStartPoint;
        private BackendHeaderItemWrapper _draggingItem;
        
        public DragIndicatorInformation DragIndicatorInformation { get; }

        public DragAndDropController(TopSelectionRootControl owner)
        {
            _owner = owner;
            // The owner must accept drops to receive drag events for its own items.
            _owner.AllowDrop = true;

            DragIndicatorInformation = new DragIndicatorInformation();
        }

        public void NotifyMouseDown(MouseEventArgs e, HitTestResult hitInfo)
        {
            // Only a left press on an item arms a drag; the item is selected immediately, even if
            // no drag follows.
            if (e.Button == MouseButtons.Left && hitInfo.Layout != null)
            {
                _draggingFromGrid = true;
                _draggingStartPoint = new Point(e.X, e.Y);
                _draggingItem = hitInfo.Layout;
                _owner.SelectItemAt(_draggingItem.Index);
            }
        }

        public void NotifyMouseUp(MouseEventArgs e, HitTestResult hitInfo)
        {
            // Releasing before the drag threshold cancels the pending drag and hides any
            // indicator.
            if (_draggingFromGrid)
            {
                _draggingFromGrid = false;
                DragIndicatorInformation.DragIndicatorVisible = false;
                _owner.Refresh();
            }
        }

        private void startDragging()
        {
            // Cleared first because DoDragDrop runs its own message loop until the drop ends,
            // during which further mouse moves must not start a second drag.
            _draggingFromGrid = false;
            _draggingItem.DragState = DragState.OverMyself;

            // The payload is the item's Unique; drop and drag-over handlers compare it against
            // _draggingItem so only this controller's own drag reorders items.
            var data = new DataObject(DataFormats.Text, _draggingItem.Unique);
            _owner.DoDragDrop(data, DragDropEffects.Copy);
        }

        public void NotifyMouseMove(MouseEventArgs e, HitTestResult hitInfo)
        {
            if (_draggingFromGrid)
            {
                // Either axis may pass the threshold, e.g. with DragDelta = 4, moving 5 pixels
                // horizontally starts the drag even with no vertical movement.
                if (Math.Abs(e.X - _draggingStartPoint.X) > DimensionInfos.DragDelta || Math.Abs(e.Y - _draggingStartPoint.Y) > DimensionInfos.DragDelta)
                {
                    startDragging();
                }
            }
        }

        public void NotifyDragDrop(DragEventArgs e, HitTestResult hitInfo, ref BackendHeaderItemWrapper[] infos)
        {
            if (hitInfo.Layout != null)
            {
                var draggingUnique = e.Data.GetData(typeof(string)) as string;
                // The item moves only when the payload matches the item being dragged and the
                // target is a different item.
                if (!string.IsNullOrEmpty(draggingUnique) && _draggingItem != null && draggingUnique == _draggingItem.Unique && draggingUnique != hitInfo.Layout.Unique)
                {
                    var rect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    var client = _owner.PointToClient(new Point(e.X, e.Y));
                    var leftDistance = client.X - rect.Left;
                    var rightDistance = rect.Right - client.X;

                    // The left half of the target places the item in front of it, the right half
                    // behind it.
                    DragIndicatorInformation.IndicatorLocation = leftDistance < rightDistance
                        ? DragIndicatorLocation.Front
                        : DragIndicatorLocation.Tail;

                    var list = infos.ToList();
                    // Removing an earlier item shifts later items down by one, e.g. dragging index
                    // 1 onto index 3: after removal the target sits at 2, so Front inserts at -1 +
                    // 3 = 2 and Tail at 3; dragging index 3 onto index 1 uses no shift, so Front
                    // inserts at 1.
                    var deltaIndex = _draggingItem.Index > hitInfo.Layout.Index ? 0 : -1;

                    // Uses the dragged item's Index as its position in the array, so Index must
                    // match array order.
                    var cliffHanger = list[_draggingItem.Index];
                    list.Remove(cliffHanger);
                    int insertAt;
                    if (DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.Front)
                    {
                        insertAt = deltaIndex + hitInfo.Layout.Index;
                    }
                    else
                    {
                        insertAt = deltaIndex + hitInfo.Layout.Index + 1;
                    }

                    list.Insert(insertAt, cliffHanger);
                    // Every Index is renumbered to match the new order, keeping the next drag's
                    // index arithmetic valid.
                    for (int n = 0; n < list.Count; n++)
                    {
                        list[n].Index = n;
                    }

                    // Replacing the ref array is how the caller receives the new order.
                    infos = list.ToArray();
                    _owner.SelectItemAt(insertAt);
                }
            }

            // Indicator and drag state are reset on every drop, whether or not anything moved.
            DragIndicatorInformation.ShowIndicatorBesideItem = null;
            DragIndicatorInformation.DragIndicatorVisible = false;
            _draggingItem = null;
            _owner.Refresh();
        }

        public void NotifyDragEnter(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null)
            {
                var draggingUnique = e.Data.GetData(typeof(string)) as string;
                // Because && binds tighter than ||, the effect is None when no drag from this
                // controller is active or the payload is that drag; NotifyDragOver then sets the
                // effect while moving.
                e.Effect = _draggingItem == null || !string.IsNullOrEmpty(draggingUnique) && draggingUnique == _draggingItem.Unique
                    ? DragDropEffects.None
                    : DragDropEffects.Copy;
                _owner.Refresh();
            }
        }

        public void NotifyDragOver(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null && _draggingItem != null)
            {
                var draggingUnique = e.Data.GetData(typeof(string)) as string;
                // Hovering the dragged item itself allows no drop and hides the indicator.
                if (!string.IsNullOrEmpty(draggingUnique) && draggingUnique == hitInfo.Layout.Unique)
                {
                    e.Effect = DragDropEffects.None;
                    _draggingItem.DragState = DragState.OverMyself;
                    DragIndicatorInformation.ShowIndicatorBesideItem = null;
                    DragIndicatorInformation.DragIndicatorVisible = false;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                    _draggingItem.DragState = DragState.OverAllowedDropOther;
                    DragIndicatorInformation.ShowIndicatorBesideItem = hitInfo.Layout;
                    DragIndicatorInformation.DragIndicatorVisible = true;

                    var rect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    var client = _owner.PointToClient(new Point(e.X, e.Y));
                    var leftDistance = client.X - rect.Left;
                    var rightDistance = rect.Right - client.X;

                    DragIndicatorInformation.IndicatorLocation = leftDistance < rightDistance
                        ? DragIndicatorLocation.Front
                        : DragIndicatorLocation.Tail;

                    _owner.Refresh();
                }
            }
        }

        public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            // A move cursor is shown while a drop is allowed, a no-entry cursor otherwise.
            Cursor.Current = (e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy ? Cursors.SizeAll : Cursors.No;
        }

        public void NotifyDragLeave()
        {
            if (_draggingItem != null)
            {
                // Leaving while over itself becomes AwayFromMyself; leaving from any other state
                // resets to Untouched.
                _draggingItem.DragState = _draggingItem.DragState == DragState.OverMyself ? DragState.AwayFromMyself : DragState.Untouched;
            }
            DragIndicatorInformation.DragIndicatorVisible = false;
        }
    }
}
