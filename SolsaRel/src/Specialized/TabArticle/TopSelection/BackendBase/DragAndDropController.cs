/*
 * Reorders the owner's items by dragging them inside the same control. A left press on an item
 * records that item and the start point, and selects the item. Once the pointer moves farther than
 * DimensionInfos.DragDelta on either axis, a drag starts that carries the item's Unique string as
 * text. While the drag passes over items, the controller sets the drop effect, the dragged item's
 * DragState and the DragIndicatorInformation that the owner paints from. On drop it moves the item
 * before or after the hit item, renumbers every Index and hands the new array back through the ref
 * parameter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendViewInfos;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendBase
{
    internal sealed class DragAndDropController
    {
        private readonly TopSelectionRootControl _owner;


        /// <summary>
        /// True only between a left press on an item and either the release or the start of the
        /// drag; mouse moves do nothing while it is false.
        /// </summary>
        private bool _draggingFromGrid;
        private Point _draggingStartPoint;
        /// <summary>
        /// Set on press and cleared only at the end of NotifyDragDrop, so it stays set after a drag
        /// that leaves the control without dropping.
        /// </summary>
        private BackendTabItemWrapper _draggingItem;

        public DragIndicatorInformation DragIndicatorInformation { get; }

        public DragAndDropController(TopSelectionRootControl owner)
        {
            _owner = owner;
            // Needed so the owner receives the DragEnter, DragOver and DragDrop events raised by
            // its own drag.
            _owner.AllowDrop = true;

            DragIndicatorInformation = new DragIndicatorInformation();
        }

        public void NotifyMouseDown(MouseEventArgs e, HitTestResult hitInfo)
        {
            // Presses outside any item, or with another button, change nothing, so no drag can
            // start from empty space.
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
            if (_draggingFromGrid)
            {
                _draggingFromGrid = false;

                DragIndicatorInformation.DragIndicatorVisible = false;

                _owner.Refresh();
            }
        }

        private void startDragging()
        {
            // Cleared first because DoDragDrop runs its own loop until the drag ends; without
            // this, later mouse moves would start the drag again.
            _draggingFromGrid = false;
            _draggingItem.DragState = DragState.OverMyself;
            // Only the item's Unique string travels in the data object, and the drop side compares
            // it with item Unique values to tell a self-drop from a real move.
            DataObject data = new DataObject(DataFormats.Text, _draggingItem.Unique);
            _owner.DoDragDrop(data, DragDropEffects.Copy);
        }

        public void NotifyMouseMove(MouseEventArgs e, HitTestResult hitInfo)
        {
            if (_draggingFromGrid)
            {
                // Either axis is enough, and the comparison is strict, so moving exactly DragDelta
                // pixels does not start a drag.
                if (Math.Abs(e.X - _draggingStartPoint.X) > DimensionInfos.DragDelta
                    || Math.Abs(e.Y - _draggingStartPoint.Y) > DimensionInfos.DragDelta)
                {
                    startDragging();
                }
            }
        }

        public void NotifyDragDrop(DragEventArgs e, HitTestResult hitInfo, ref BackendTabItemWrapper[] infos)
        {
            if (hitInfo.Layout != null)
            {
                string unique = e.Data.GetData(typeof(string)) as string;
                // Empty data, a drop onto the dragged item itself, or a drop when no drag started
                // here skips the move and only runs the cleanup below.
                if (!string.IsNullOrEmpty(unique) && unique != hitInfo.Layout.Unique && _draggingItem != null)
                {
                    // Hält die Information, auf welcher Seite des Items gedroppt wird, also, ob voher einfügen oder danach einfügen.

                    Rectangle ourItemRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    Point mouseDropPoint = _owner.PointToClient(new Point(e.X, e.Y));
                    int relativePosLeft = mouseDropPoint.X - ourItemRect.Left;
                    int relativePosRight = ourItemRect.Right - mouseDropPoint.X;
                    // The side is the item edge the pointer is closer to; a pointer exactly in the
                    // middle counts as the right side.
                    if (relativePosLeft < relativePosRight)
                    {
                        DragIndicatorInformation.IndicatorLocation = DragIndicatorLocation.LeftOfItem;
                    }
                    else
                    {
                        DragIndicatorInformation.IndicatorLocation = DragIndicatorLocation.RightOfItem;
                    }

                    var itemsNew = infos.ToList();

                    // When the dragged item sits before the hit item, removing it shifts the hit
                    // item one place left, and -1 makes up for that. Example: dragging index 1
                    // onto index 4 puts the hit item at 3, so a left drop inserts at 3 and a right
                    // drop at 4; dragging index 4 onto index 1 inserts at 1 or 2.
                    int indexOffset = _draggingItem.Index > hitInfo.Layout.Index ? 0 : -1;

                    // Relies on every wrapper's Index matching its array position, which the
                    // renumbering below keeps true.
                    var draggingLayoutItem = itemsNew[_draggingItem.Index];
                    itemsNew.Remove(draggingLayoutItem);
                    int indexHit;
                    if (DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                    {
                        indexHit = indexOffset + hitInfo.Layout.Index;
                    }
                    else
                    {
                        indexHit = indexOffset + hitInfo.Layout.Index + 1;
                    }
                    itemsNew.Insert(indexHit, draggingLayoutItem);

                    // Painting, hit testing and later drags all read Index, so it is rewritten to
                    // match each new position.
                    for (int i = 0; i < itemsNew.Count; i++)
                    {
                        itemsNew[i].Index = i;
                    }

                    infos = itemsNew.ToArray();

                    _owner.SelectItemAt(indexHit);
                }
            }
            // Runs for every drop, whether or not an item was hit, so the indicator disappears and
            // the next press starts from a clean state.
            DragIndicatorInformation.ShowIndicatorBesideItem = null;
            DragIndicatorInformation.DragIndicatorVisible = false;

            _draggingItem = null;

            _owner.Refresh();
        }

        public void NotifyDragEnter(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null)
            {
                string unique = e.Data.GetData(typeof(string)) as string;
                // Data that matches the dragged item gets None when it enters; DragOver then sets
                // the effect again for each item under the pointer.
                e.Effect = !string.IsNullOrEmpty(unique) && unique == _draggingItem?.Unique
                    ? DragDropEffects.None
                    : DragDropEffects.Copy;

                _owner.Refresh();
            }
        }

        public void NotifyDragOver(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null)
            {
                string unique = e.Data.GetData(typeof(string)) as string;
                // Over the dragged item itself there is no indicator and no drop effect; over any
                // other item the indicator shows on the nearer side.
                if (!string.IsNullOrEmpty(unique) && unique == hitInfo.Layout.Unique)
                {
                    e.Effect = DragDropEffects.None;
                    if (_draggingItem != null) _draggingItem.DragState = DragState.OverMyself;
                    DragIndicatorInformation.ShowIndicatorBesideItem = null;
                    DragIndicatorInformation.DragIndicatorVisible = false;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                    if (_draggingItem != null) _draggingItem.DragState = DragState.OverAllowedDropOther;

                    DragIndicatorInformation.ShowIndicatorBesideItem = hitInfo.Layout;
                    DragIndicatorInformation.DragIndicatorVisible = true;

                    Rectangle ourItemRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    Point mouseDropPoint = _owner.PointToClient(new Point(e.X, e.Y));
                    int relativePosLeft = mouseDropPoint.X - ourItemRect.Left;
                    int relativePosRight = ourItemRect.Right - mouseDropPoint.X;
                    if (relativePosLeft < relativePosRight)
                    {
                        DragIndicatorInformation.IndicatorLocation = DragIndicatorLocation.LeftOfItem;
                    }
                    else
                    {
                        DragIndicatorInformation.IndicatorLocation = DragIndicatorLocation.RightOfItem;
                    }

                    _owner.Refresh();
                }
            }
        }

        public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            // Replaces the default drag cursors with SizeAll while the effect includes Copy and No
            // otherwise.
            Cursor.Current = (e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy
                ? Cursors.SizeAll
                : Cursors.No;
        }

        public void NotifyDragLeave()
        {
            if (_draggingItem != null)
            {
                // OverMyself survives leaving the control; any other state falls back to
                // Untouched.
                _draggingItem.DragState = _draggingItem.DragState == DragState.OverMyself
                    ? DragState.OverMyself
                    : DragState.Untouched;
            }

            DragIndicatorInformation.DragIndicatorVisible = false;
        }
    }

    /// <summary>
    /// Written by the controller and read by the owner's OnPaint. ShowIndicatorBesideItem is
    /// assigned in the same step that sets DragIndicatorVisible to true, so paint code can read its
    /// Index whenever the indicator is visible.
    /// </summary>
    internal sealed class DragIndicatorInformation
    {
        public bool DragIndicatorVisible { get; set; }
        public BackendTabItemWrapper ShowIndicatorBesideItem { get; set; }
        public DragIndicatorLocation IndicatorLocation { get; set; }
    }
}
