/*
 * Reorders the items of a TopSelectionRootControl by dragging one item onto another inside the
 * same control. A left press on an item arms the drag and selects that item; moving more than 10
 * pixels starts DoDragDrop with the item's Unique string as text. While dragging, drag over
 * records the target item and the side nearest the pointer in DragIndicatorInformation for the
 * owner to paint, and the drop moves the dragged wrapper there, renumbers all items and hands the
 * new array back through a ref parameter. Every step does nothing unless the owner's
 * AllowDragAndDrop is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using VpRectangle = System.Drawing.Rectangle;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class DragAndDropController
    {
        private readonly TopSelectionRootControl _owner;

        /// <summary>
        /// Armed between a left press on an item and either the start of the drag or the mouse
        /// release.
        /// </summary>
        private bool _draggingFromGrid;
        private System.Drawing.Point _draggingStartPoint;
        /// <summary>
        /// Set on mouse down and cleared after a drop; drag enter, over and leave read it without a
        /// null check.
        /// </summary>
        private BackendHeaderItemWrapper _draggingItem;

        public DragIndicatorInformation DragIndicatorInformation { get; private set; }

        public DragAndDropController(TopSelectionRootControl owner)
        {
            _owner = owner;
            // AllowDrop is copied once here, so changing AllowDragAndDrop later does not update
            // it.
            _owner.AllowDrop = _owner.AllowDragAndDrop;
            DragIndicatorInformation = new DragIndicatorInformation();
        }

        public void NotifyMouseDown(MouseEventArgs e, BackendViewInfos.HitTestResult hitInfo)
        {
            if (_owner.AllowDragAndDrop && e.Button == MouseButtons.Left)
            {
                if (hitInfo.Layout != null)
                {
                    _draggingFromGrid = true;
                    _draggingStartPoint = new System.Drawing.Point(e.X, e.Y);
                    _draggingItem = hitInfo.Layout;

                    _owner.SelectItemAt(_draggingItem.Index);
                }
            }
        }

        public void NotifyMouseUp(MouseEventArgs e, BackendViewInfos.HitTestResult hitInfo)
        {
            if (_owner.AllowDragAndDrop && _draggingFromGrid)
            {
                _draggingFromGrid = false;

                DragIndicatorInformation.DragIndicatorVisible = false;

                _owner.Refresh();
            }
        }

        private void startDragging()
        {
            // Disarmed before DoDragDrop, which does not return until the drop or cancel, so mouse
            // moves seen during the drag cannot start a second one.
            _draggingFromGrid = false;

            _draggingItem.DragState = DragState.OverMyself;

            // The Unique string is what drag over and drop compare to tell the dragged item from
            // the target.
            var dataObject = new DataObject(DataFormats.Text, _draggingItem.Unique);

            _owner.DoDragDrop(dataObject, DragDropEffects.Copy);
        }

        public void NotifyMouseMove(MouseEventArgs e, BackendViewInfos.HitTestResult hitInfo)
        {
            if (_owner.AllowDragAndDrop && _draggingFromGrid)
            {
                // Either axis counts: a press at (50, 10) followed by a move to (61, 10) is 11
                // pixels away and starts the drag.
                if (Math.Abs(e.X - _draggingStartPoint.X) > 10 || Math.Abs(e.Y - _draggingStartPoint.Y) > 10)
                {
                    startDragging();
                }
            }
        }

        /// <summary>
        /// Worked example with 4 items: dragging item 0 to the right half of item 2 gives dif -1
        /// and putBeforeIndex 2, so [1, 2, 3] becomes [1, 2, 0, 3]; dragging item 3 to the left
        /// half of item 1 gives dif 0 and putBeforeIndex 1, giving [0, 3, 1, 2].
        /// </summary>
        public void NotifyDragDrop(DragEventArgs e, BackendViewInfos.HitTestResult hitInfo, ref BackendHeaderItemWrapper[] infos)
        {
            if (_owner.AllowDragAndDrop && hitInfo.Layout != null)
            {
                var sourceUnique = e.Data.GetData(typeof(string)) as string;

                if (!string.IsNullOrEmpty(sourceUnique))
                {
                    // Dropping an item on itself changes nothing but still runs the cleanup at the
                    // end.
                    if (sourceUnique != hitInfo.Layout.Unique)
                    {
                        VpRectangle rect = BackendViewInfos.OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);

                        System.Drawing.Point cPos = _owner.PointToClient(new System.Drawing.Point(e.X, e.Y));

                        // The pointer's distances to the item's left and right edges decide the
                        // side: 30 from the left and 70 from the right gives LeftOfItem.
                        int xWeight = (cPos.X - rect.Left);
                        int yWeight = (rect.Right - cPos.X);

                        DragIndicatorInformation.IndicatorLocation = (xWeight < yWeight) ? DragIndicatorLocation.LeftOfItem : DragIndicatorLocation.RightOfItem;

                        var list = infos.ToList();

                        // When the dragged item lies left of the target, removing it first shifts
                        // the target one place left, which dif corrects.
                        int dif = ((_draggingItem.Index > hitInfo.Layout.Index) ? 0 : (-1));

                        // The dragged wrapper is taken by its Index in the current array, so
                        // _draggingItem must be the item armed by NotifyMouseDown in this control.
                        BackendHeaderItemWrapper draggedItem = list[_draggingItem.Index];
                        list.Remove(draggedItem);

                        int putBeforeIndex = (DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                            ? (dif + hitInfo.Layout.Index)
                            : (dif + hitInfo.Layout.Index + 1);

                        list.Insert(putBeforeIndex, draggedItem);

                        for (int i = 0; i < list.Count; i++)
                        {
                            list[i].Index = i;
                        }

                        // Assigning through ref replaces the owner's _infos with the reordered
                        // array.
                        infos = list.ToArray();

                        _owner.SelectItemAt(putBeforeIndex);
                    }
                }
            }

            // The indicator is cleared and the owner repainted on every drop, including rejected
            // ones.
            DragIndicatorInformation.ShowIndicatorBesideItem = null;
            DragIndicatorInformation.DragIndicatorVisible = false;
            _draggingItem = null;
            _owner.Refresh();
        }

        public void NotifyDragEnter(DragEventArgs e, BackendViewInfos.HitTestResult hitInfo)
        {
            if (_owner.AllowDragAndDrop && hitInfo.Layout != null)
            {
                var sourceUnique = e.Data.GetData(typeof(string)) as string;
                // At enter the effect is None when the payload is the item being dragged, Copy
                // otherwise; NotifyDragOver then decides again for the item under the pointer on
                // each move.
                e.Effect = (!string.IsNullOrEmpty(sourceUnique) && sourceUnique == _draggingItem.Unique) ? DragDropEffects.None : DragDropEffects.Copy;

                _owner.Refresh();
            }
        }

        public void NotifyDragOver(DragEventArgs e, BackendViewInfos.HitTestResult hitInfo)
        {
            if (_owner.AllowDragAndDrop && hitInfo.Layout != null)
            {
                var sourceUnique = e.Data.GetData(typeof(string)) as string;
                // Over the dragged item itself the drop is refused and no indicator is shown; over
                // any other item Copy is allowed and the indicator is placed at the nearer side.
                if (!string.IsNullOrEmpty(sourceUnique) && sourceUnique == hitInfo.Layout.Unique)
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

                    VpRectangle rect = BackendViewInfos.OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);

                    System.Drawing.Point cPos = _owner.PointToClient(new System.Drawing.Point(e.X, e.Y));

                    int xWeight = (cPos.X - rect.Left);
                    int yWeight = (rect.Right - cPos.X);

                    DragIndicatorInformation.IndicatorLocation = (xWeight < yWeight) ? DragIndicatorLocation.LeftOfItem : DragIndicatorLocation.RightOfItem;

                    _owner.Refresh();
                }
            }
        }

        public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
        {
            if (_owner.AllowDragAndDrop)
            {
                e.UseDefaultCursors = false;
                // Shows SizeAll while the current effect allows Copy and No otherwise, replacing
                // the default drag cursors.
                Cursor.Current = ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy) ? Cursors.SizeAll : Cursors.No;
            }
        }

        public void NotifyDragLeave()
        {
            if (_owner.AllowDragAndDrop)
            {
                // Leaving the control while over the dragged item marks it AwayFromMyself; any
                // other state becomes Untouched.
                _draggingItem.DragState = (_draggingItem.DragState == DragState.OverMyself) ? DragState.AwayFromMyself : DragState.Untouched;

                DragIndicatorInformation.DragIndicatorVisible = false;
            }
        }
    }
}
