/*
 * Turns mouse and drag events on the owner strip into reordering of its items. A left press on an
 * item arms a drag, and moving more than 10 pixels starts a WinForms drag carrying the item's
 * `Unique` string as text. While dragging, `NotifyDragOver` sets the dragged item's state and
 * fills `DragIndicatorInformation`, which the owner reads when painting. `NotifyDragDrop` moves
 * the dragged wrapper before or after the target, renumbers the wrappers and replaces the caller's
 * array through `ref`. A drop is taken only when its text equals the key of the item this
 * controller started dragging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.Specialized.ImageEditor.ImageSelection;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class DragAndDropController
    {
        private readonly TopSelectionRootControl _owner;

        /// <summary>
        /// True between a left press on an item and either the drag start or the mouse release.
        /// </summary>
        private bool _draggingFromGrid;
        private Point _draggingStartPoint;
        /// <summary>
        /// Item being dragged; it is set on mouse down and cleared at the end of every
        /// `NotifyDragDrop`, and the drag-over and drop checks need it to be non-null.
        /// </summary>
        private BackendHeaderItemWrapper _draggingItem;

        public DragIndicatorInformation DragIndicatorInformation { get; private set; }

        public DragAndDropController(TopSelectionRootControl owner)
        {
            this._owner = owner;
            // `AllowDrop` is read from `AllowDragAndDrop` once, when the controller is built; each
            // handler below checks `AllowDragAndDrop` again on every call.
            this._owner.AllowDrop = this._owner.AllowDragAndDrop;

            this.DragIndicatorInformation = new DragIndicatorInformation();
        }

        public void NotifyMouseDown(MouseEventArgs e, HitTestResult hitInfo)
        {
            // Only arms the drag and selects the pressed item; the drag itself starts in
            // `NotifyMouseMove`.
            if (this._owner.AllowDragAndDrop && e.Button == MouseButtons.Left && hitInfo.Layout != null)
            {
                this._draggingFromGrid = true;
                this._draggingStartPoint = new Point(e.X, e.Y);
                this._draggingItem = hitInfo.Layout;

                this._owner.SelectItemAt(this._draggingItem.Index);
            }
        }

        public void NotifyMouseUp(MouseEventArgs e, HitTestResult hitInfo)
        {
            // A release before the move threshold is crossed cancels the armed drag.
            if (this._owner.AllowDragAndDrop && this._draggingFromGrid)
            {
                this._draggingFromGrid = false;
                this.DragIndicatorInformation.DragIndicatorVisible = false;

                this._owner.Refresh();
            }
        }

        private void startDragging()
        {
            // Cleared first, so mouse moves that arrive after this point cannot start a second
            // drag; `DoDragDrop` runs a modal loop until the drop or cancel.
            this._draggingFromGrid = false;
            this._draggingItem.DragState = DragState.OverMyself;

            DataObject data = new DataObject(DataFormats.Text, this._draggingItem.Unique);
            this._owner.DoDragDrop(data, DragDropEffects.Copy);
        }

        public void NotifyMouseMove(MouseEventArgs e, HitTestResult hitInfo)
        {
            if (this._owner.AllowDragAndDrop && this._draggingFromGrid)
            {
                // Either axis beyond 10 pixels starts the drag: from a press at (50,20), (61,20)
                // starts it and (60,20) does not.
                if ((Math.Abs(e.X - this._draggingStartPoint.X) > 10) || (Math.Abs(e.Y - this._draggingStartPoint.Y) > 10))
                {
                    this.startDragging();
                }
            }
        }

        public void NotifyDragDrop(DragEventArgs e, HitTestResult hitInfo, ref BackendHeaderItemWrapper[] infos)
        {
            if (this._owner.AllowDragAndDrop && hitInfo.Layout != null)
            {
                string data = e.Data.GetData(typeof(string)) as string;
                if ((!string.IsNullOrEmpty(data)) && this._draggingItem != null && data == this._draggingItem.Unique && data != hitInfo.Layout.Unique)
                {
                    Rectangle hitItemRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                    Point localPos = this._owner.PointToClient(new Point(e.X, e.Y));

                    int leftDist = localPos.X - hitItemRect.Left;
                    int rightDist = hitItemRect.Right - localPos.X;

                    // The nearer edge chooses the side; with a rectangle from 210 to 310, X 250
                    // gives 40 against 60, so Left, and an exact middle gives Right.
                    this.DragIndicatorInformation.IndicatorLocation = (leftDist < rightDist) ? (DragIndicatorLocation.LeftOfItem) : (DragIndicatorLocation.RightOfItem);

                    List<BackendHeaderItemWrapper> backendList = infos.ToList();
                    // Removing the dragged item first shifts every later item down by one. For
                    // [A,B,C,D], dropping B to the right of D gives 0-based insert position −1+3+1
                    // = 3, so the result is [A,C,D,B]; dropping D to the left of B gives 0+1, so
                    // [A,D,B,C].
                    int correctionMove = (this._draggingItem.Index > hitInfo.Layout.Index) ? (0) : (-1);

                    // Relies on each wrapper's `Index` matching its array position.
                    BackendHeaderItemWrapper removedItem = backendList[this._draggingItem.Index];
                    backendList.Remove(removedItem);

                    int targetIndex = ((this.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem) ? (correctionMove + hitInfo.Layout.Index) : (correctionMove + hitInfo.Layout.Index + 1));
                    backendList.Insert(targetIndex, removedItem);

                    // Restores the rule that `Index` equals array position after the move.
                    for (int miop = 0; miop < backendList.Count; miop++)
                    {
                        backendList[miop].Index = miop;
                    }

                    infos = backendList.ToArray();
                    // The moved item stays selected at its new position.
                    this._owner.SelectItemAt(targetIndex);
                }
            }

            // Runs whether or not the drop was taken, so the indicator and the drag item are
            // always reset.
            this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
            this.DragIndicatorInformation.DragIndicatorVisible = false;
            this._draggingItem = null;
            this._owner.Refresh();
        }

        public void NotifyDragEnter(DragEventArgs e, HitTestResult hitInfo)
        {
            if (this._owner.AllowDragAndDrop && hitInfo.Layout != null)
            {
                string data = e.Data.GetData(typeof(string)) as string;
                // The effect here is None when no item is being dragged from this control, or when
                // the data is the dragged item's own key; `NotifyDragOver` sets it again for each
                // position.
                e.Effect = (this._draggingItem == null || ((!string.IsNullOrEmpty(data)) && data == this._draggingItem.Unique)) ? (DragDropEffects.None) : (DragDropEffects.Copy);
                this._owner.Refresh();
            }
        }

        public void NotifyDragOver(DragEventArgs e, HitTestResult hitInfo)
        {
            if (this._owner.AllowDragAndDrop && hitInfo.Layout != null && this._draggingItem != null)
            {
                string data = e.Data.GetData(typeof(string)) as string;
                // Hovering over the dragged item itself allows no drop and hides the indicator.
                if ((!string.IsNullOrEmpty(data)) && data == hitInfo.Layout.Unique)
                {
                    e.Effect = DragDropEffects.None;
                    this._draggingItem.DragState = DragState.OverMyself;

                    this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
                    this.DragIndicatorInformation.DragIndicatorVisible = false;

                    return;
                }

                e.Effect = DragDropEffects.Copy;
                this._draggingItem.DragState = DragState.OverAllowedDropOther;

                this.DragIndicatorInformation.ShowIndicatorBesideItem = hitInfo.Layout;
                this.DragIndicatorInformation.DragIndicatorVisible = true;

                Rectangle hitItemRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);
                Point localPos = this._owner.PointToClient(new Point(e.X, e.Y));

                int leftDist = localPos.X - hitItemRect.Left;
                int rightDist = hitItemRect.Right - localPos.X;

                this.DragIndicatorInformation.IndicatorLocation = (leftDist < rightDist) ? (DragIndicatorLocation.LeftOfItem) : (DragIndicatorLocation.RightOfItem);

                // yes, even called in each mouse move
                this._owner.Refresh();
            }
        }

        public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
        {
            if (this._owner.AllowDragAndDrop)
            {
                e.UseDefaultCursors = false;
                // Default cursors are turned off so that an allowed copy shows the move cursor and
                // anything else shows the no-drop cursor.
                Cursor.Current = e.Effect.HasFlag(DragDropEffects.Copy) ? (Cursors.SizeAll) : (Cursors.No);
            }
        }

        public void NotifyDragLeave()
        {
            if (this._owner.AllowDragAndDrop && this._draggingItem != null)
            {
                // Leaving the control keeps `OverMyself` and resets any other state to
                // `Untouched`.
                this._draggingItem.DragState = this._draggingItem.DragState == DragState.OverMyself ? DragState.OverMyself : DragState.Untouched;
                this.DragIndicatorInformation.DragIndicatorVisible = false;
            }
        }
    }
}
