/*
 * Turns the owner control's mouse and drag events into reordering of its tab items. A left press
 * on an item selects it and arms a drag. Moving farther than DimensionInfos.DragDelta from the
 * press point starts a WinForms drag that carries the item's Unique string as text. While the drag
 * runs, DragOver picks the drop effect and fills DragIndicatorInformation, which the owner reads
 * when painting the insertion mark. DragDrop moves the wrapper within the owner's array and
 * selects it again. _draggingItem is shared across all these calls and is cleared only by a drop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal sealed class DragAndDropController
    {
        private readonly TopSelectionRootControl _owner;
        /// <summary>
        /// Set from a left press on an item until the drag starts or the button is released. While
        /// it is set, NotifyMouseMove checks the drag threshold.
        /// </summary>
        private bool _draggingFromGrid;
        private Point _draggingStartPoint;
        /// <summary>
        /// The wrapper pressed last. A drop reorders items only while this is set, so text dropped
        /// from any other source never moves items.
        /// </summary>
        private BackendTabItemWrapper _draggingItem;
        /// <summary>
        /// The owner's OnPaint reads this to decide whether and where to draw the insertion mark.
        /// </summary>
        public DragIndicatorInformation DragIndicatorInformation { get; }

        public DragAndDropController(TopSelectionRootControl owner)
        {
            this._owner = owner;
            // Without AllowDrop the owner would receive none of the drag events that are routed
            // here.
            this._owner.AllowDrop = true;

            this.DragIndicatorInformation = new DragIndicatorInformation();
        }

        public void NotifyMouseDown(MouseEventArgs e, HitTestResult hitInfo)
        {
            if (e.Button == MouseButtons.Left && hitInfo.Layout != null)
            {
                this._draggingFromGrid = true;
                this._draggingStartPoint = new Point(e.X, e.Y);
                this._draggingItem = hitInfo.Layout;

                // The item is selected on the press itself, so it ends up selected whether or not
                // a drag follows.
                this._owner.SelectItemAt(this._draggingItem.Index);
            }
        }

        public void NotifyMouseUp(MouseEventArgs e, HitTestResult hitInfo)
        {
            // This is still set only when the pointer never passed the drag threshold. It hides
            // any leftover indicator and repaints.
            if (this._draggingFromGrid)
            {
                this._draggingFromGrid = false;
                this.DragIndicatorInformation.DragIndicatorVisible = false;
                this._owner.Refresh();
            }
        }

        private void startDragging()
        {
            // The flag is cleared first so that later mouse moves cannot start a second drag.
            // DoDragDrop does not return until the drag operation ends.
            this._draggingFromGrid = false;

            this._draggingItem.DragState = DragState.OverMyself;

            // The Unique string is the payload that DragEnter, DragOver and DragDrop compare with
            // the item under the pointer.
            var dataObject = new DataObject(DataFormats.Text, this._draggingItem.Unique);
            this._owner.DoDragDrop(dataObject, DragDropEffects.Copy);
        }

        public void NotifyMouseMove(MouseEventArgs e, HitTestResult hitInfo)
        {
            if (this._draggingFromGrid)
            {
                // Movement past the delta on either axis counts. With a delta of 4, moving from
                // (10,10) to (15,11) starts the drag.
                if (Math.Abs(e.X - this._draggingStartPoint.X) > DimensionInfos.DragDelta || Math.Abs(e.Y - this._draggingStartPoint.Y) > DimensionInfos.DragDelta)
                {
                    this.startDragging();
                }
            }
        }

        public void NotifyDragDrop(DragEventArgs e, HitTestResult hitInfo, ref BackendTabItemWrapper[] infos)
        {
            if (hitInfo.Layout != null)
            {
                string fetchedData = e.Data.GetData(typeof(string)) as string;
                // A drop reorders only when it carries text, lands on an item other than the
                // dragged one, and began from this controller.
                if (!string.IsNullOrEmpty(fetchedData) && fetchedData != hitInfo.Layout.Unique && this._draggingItem != null)
                {
                    var rectangle = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    var pointToClient = this._owner.PointToClient(new Point(e.X, e.Y));

                    // The nearer edge picks the side. In an item spanning 100 to 200, a drop at x
                    // 140 gives distances of 40 and 60 and lands left; at 150 the tie goes right.
                    int initalLeftDistance = pointToClient.X - rectangle.Left;
                    int initalRightDistance = rectangle.Right - pointToClient.X;

                    this.DragIndicatorInformation.IndicatorLocation = initalLeftDistance < initalRightDistance ?
                        DragIndicatorLocation.LeftOfItem : DragIndicatorLocation.RightOfItem;

                    var newItems = infos.ToList();

                    // Removing the dragged item shifts every later item down by one, so a target
                    // to its right needs -1. Moving item 1 onto the left of item 3 leaves the old
                    // item 3 at index 2, and the item is inserted at -1+3 = 2; dropping on the
                    // right side inserts at 3.
                    int correctiveOffset = this._draggingItem.Index > hitInfo.Layout.Index ? 0 : -1;

                    var draggedItem = newItems[this._draggingItem.Index];

                    newItems.Remove(draggedItem);

                    int targetIndex;
                    if (this.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                    {
                        targetIndex = correctiveOffset + hitInfo.Layout.Index;
                    }
                    else
                    {
                        targetIndex = correctiveOffset + hitInfo.Layout.Index + 1;
                    }

                    newItems.Insert(targetIndex, draggedItem);

                    // Each wrapper's Index is rewritten to match its new position, because
                    // SelectItemAt and the indicator painting use it.
                    for (int i = 0; i < newItems.Count; i++)
                    {
                        newItems[i].Index = i;
                    }

                    // Through ref this replaces the owner's array, so the owner sees the new
                    // order.
                    infos = newItems.ToArray();

                    this._owner.SelectItemAt(targetIndex);
                }
            }

            // Every drop resets the indicator and the drag item, even a drop that moved nothing.
            this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
            this.DragIndicatorInformation.DragIndicatorVisible = false;

            this._draggingItem = null;
            this._owner.Refresh();
        }

        public void NotifyDragEnter(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null)
            {
                string fetchedData = e.Data.GetData(typeof(string)) as string;
                // The effect is None only when the payload equals the Unique of the item this
                // controller is dragging. Any other text, or no text, gets Copy.
                e.Effect = !string.IsNullOrEmpty(fetchedData) && fetchedData == this._draggingItem?.Unique ? DragDropEffects.None : DragDropEffects.Copy;

                this._owner.Refresh();
            }
        }

        public void NotifyDragOver(DragEventArgs e, HitTestResult hitInfo)
        {
            if (hitInfo.Layout != null)
            {
                string fetchedData = e.Data.GetData(typeof(string)) as string;
                // Hovering the dragged item itself forbids the drop and hides the mark. Any other
                // item allows Copy and shows the mark on its nearer side, using the same edge rule
                // as the drop.
                if (!string.IsNullOrEmpty(fetchedData) && fetchedData == hitInfo.Layout.Unique)
                {
                    e.Effect = DragDropEffects.None;

                    if (this._draggingItem != null) this._draggingItem.DragState = DragState.OverMyself;

                    this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
                    this.DragIndicatorInformation.DragIndicatorVisible = false;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;

                    if (this._draggingItem != null) this._draggingItem.DragState = DragState.OverAllowedDropOther;

                    this.DragIndicatorInformation.ShowIndicatorBesideItem = hitInfo.Layout;
                    this.DragIndicatorInformation.DragIndicatorVisible = true;

                    var rectangle = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    var pointToClient = this._owner.PointToClient(new Point(e.X, e.Y));

                    int initalLeftDistance = pointToClient.X - rectangle.Left;
                    int initalRightDistance = rectangle.Right - pointToClient.X;

                    this.DragIndicatorInformation.IndicatorLocation = initalLeftDistance < initalRightDistance ?
                        DragIndicatorLocation.LeftOfItem : DragIndicatorLocation.RightOfItem;

                    this._owner.Refresh();
                }
            }
        }

        public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;

            // Custom cursors replace the default ones: SizeAll while Copy is allowed, No
            // otherwise.
            Cursor.Current = (e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy ? Cursors.SizeAll : Cursors.No;
        }

        public void NotifyDragLeave()
        {
            if (this._draggingItem != null)
            {
                // A drag that leaves while over its own item is marked AwayFromMyself. Any other
                // state resets to Untouched.
                this._draggingItem.DragState = this._draggingItem.DragState == DragState.OverMyself ? DragState.AwayFromMyself : DragState.Untouched;
            }

            this.DragIndicatorInformation.DragIndicatorVisible = false;
        }
    }
}
