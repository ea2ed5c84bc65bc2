/*
 * Handles reordering items by mouse drag inside the owner control. A left press on an item arms a
 * drag and selects it. Moving more than 10 pixels starts a WinForms drag that carries the item's
 * Unique string. While dragging, it hides or shows a left or right insertion marker in
 * DragIndicatorInformation for the owner to draw. On drop, it moves the wrapper in the caller's
 * array, renumbers every Index to match its position and selects the moved item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase
{
  using System.Collections.Generic;
  using System.Linq;

  using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;
  using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

  internal sealed class DragIndicatorInformation
  {
    public bool DragIndicatorVisible { get; set; }

    public BackendHeaderItemWrapper ShowIndicatorBesideItem { get; set; }

    public DragIndicatorLocation IndicatorLocation { get; set; }
  }

  internal sealed class DragAndDropController
  {
    #region Fields

    private readonly TopSelectionRootControl _owner;

    /// <summary>
    /// Set by a left press on an item and cleared by mouse up or when the drag starts, so the
    /// threshold check runs only between those two points.
    /// </summary>
    private bool _draggingFromGrid;

    private Point _draggingStartPoint;

    private BackendHeaderItemWrapper _draggingItem;

    public DragIndicatorInformation DragIndicatorInformation { get; private set; }

    #endregion

    #region Constructors

    public DragAndDropController(TopSelectionRootControl owner)
    {
      this._owner = owner;
      // Without AllowDrop the owner would never raise the drag events that reach the Notify
      // handlers below.
      this._owner.AllowDrop = true;

      this.DragIndicatorInformation = new DragIndicatorInformation();
    }

    #endregion

    #region Methods

    public void NotifyMouseDown(MouseEventArgs e, HitTestResult hitInfo)
    {
      if (e.Button == MouseButtons.Left && hitInfo.Layout != null)
      {
        this._draggingFromGrid = true;

        this._draggingStartPoint = new Point(e.X, e.Y);
        this._draggingItem = hitInfo.Layout;

        // Selection happens on press, before any drag, so a plain click also selects.
        this._owner.SelectItemAt(this._draggingItem.Index);
      }
    }

    public void NotifyMouseUp(MouseEventArgs e, HitTestResult hitInfo)
    {
      if (this._draggingFromGrid)
      {
        this._draggingFromGrid = false;

        this.DragIndicatorInformation.DragIndicatorVisible = false;
        this._owner.Refresh();
      }
    }

    private void startDragging()
    {
      // Cleared before DoDragDrop, which blocks until drop or cancel, so mouse moves during the
      // drag cannot start a second one.
      this._draggingFromGrid = false;

      this._draggingItem.DragState = DragState.OverMyself;

      // The payload is only the Unique string; the drop handlers read it back with
      // GetData(typeof(string)) and compare it with the target's Unique.
      var data = new DataObject(DataFormats.Text, this._draggingItem.Unique);
      this._owner.DoDragDrop(data, DragDropEffects.Copy);
    }

    public void NotifyMouseMove(MouseEventArgs e, HitTestResult hitInfo)
    {
      if (this._draggingFromGrid)
      {
        // Either axis must move strictly more than 10 pixels: from (100,50), (111,50) starts a
        // drag but (110,60) does not.
        if (Math.Abs(e.X - this._draggingStartPoint.X) > 10 || Math.Abs(e.Y - this._draggingStartPoint.Y) > 10)
        {
          this.startDragging();
        }
      }
    }

    public void NotifyDragDrop(DragEventArgs e, HitTestResult hitInfo, ref BackendHeaderItemWrapper[] infos)
    {
      if (hitInfo.Layout != null)
        {
          string DragDropItemUnique = e.Data.GetData(typeof(string)) as string;

          if (!string.IsNullOrEmpty(DragDropItemUnique))
          {
            // Dropping on the source item changes nothing, but the cleanup below still runs.
            if (DragDropItemUnique != hitInfo.Layout.Unique && this._draggingItem != null)
            {
              // Drop okay.

              // Index neu in der Liste setzen.

              // Schritt 1: Position des gedroppten Items im Layout holen
              // ... und etwas umgekehrt: Rectangle aus Item holen

              var hitRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);

              // Mouse-Position relativ zum Control
              var pt = this._owner.PointToClient(new Point(e.X, e.Y));

              // The nearer edge wins and a tie goes Right: with Left 100 and Right 200, X 140
              // gives 40 < 60, so Left; X 150 gives 50 = 50, so Right.
              int diffLeft = pt.X - hitRect.Left;
              int diffRight = hitRect.Right - pt.X;

              this.DragIndicatorInformation.IndicatorLocation = diffLeft < diffRight
                                     ? DragIndicatorLocation.LeftOfItem
                                     : DragIndicatorLocation.RightOfItem;

              var allInfosList = infos.ToList();
              // Moving rightward, removal shifts later items down one, so -1 compensates: in 0..4,
              // dragging index 1 onto 3, Right gives -1+3+1 = 3, directly after the old item 3.
              // Dragging 3 onto 1, Left gives 0+1 = 1.
              int positionModify = this._draggingItem.Index > hitInfo.Layout.Index ? 0 : -1;

              // Relies on Index still equalling array position, which the renumbering below
              // restores after every drop.
              var movingItem = allInfosList[this._draggingItem.Index];
              allInfosList.Remove(movingItem);

              int newTargetIndex;
              if (this.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                  newTargetIndex = positionModify + hitInfo.Layout.Index;
              else 
                  newTargetIndex = positionModify + hitInfo.Layout.Index + 1;

              allInfosList.Insert(newTargetIndex, movingItem);

              // Renumbering keeps Index equal to position for the next drag and the selection.
              for (int i = 0; i < allInfosList.Count; i++)
              {
                allInfosList[i].Index = i;
              }

              // The caller's reference is replaced with the reordered array.
              infos = allInfosList.ToArray();

              this._owner.SelectItemAt(newTargetIndex);
            }
          }
        }

      // Runs for every drop, accepted or not, so the marker is hidden and the dragged item
      // forgotten.
      this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
      this.DragIndicatorInformation.DragIndicatorVisible = false;

      this._draggingItem = null;

      this._owner.Refresh();
    }

    public void NotifyDragEnter(DragEventArgs e, HitTestResult hitInfo)
    {
      if (hitInfo.Layout != null)
      {
        string DragDropItemUnique = e.Data.GetData(typeof (string)) as string;
        // Entering with the item's own payload starts at None; DragOver then sets the effect for
        // each target.
        e.Effect = (!string.IsNullOrEmpty(DragDropItemUnique) 
          && DragDropItemUnique == this._draggingItem?.Unique) 
          ? DragDropEffects.None 
          : DragDropEffects.Copy;

        this._owner.Refresh();
      }
    }

    public void NotifyDragOver(DragEventArgs e, HitTestResult hitInfo)
    {
      if (hitInfo.Layout != null)
      {
        string DragDropItemUnique = e.Data.GetData(typeof(string)) as string;
        if (!string.IsNullOrEmpty(DragDropItemUnique))
        {
          // Over the source item no drop is offered and the marker stays hidden.
          if (DragDropItemUnique == hitInfo.Layout.Unique)
          {
            e.Effect = DragDropEffects.None;
            if (this._draggingItem != null) this._draggingItem.DragState = DragState.OverMyself;

            this.DragIndicatorInformation.ShowIndicatorBesideItem = null;
            this.DragIndicatorInformation.DragIndicatorVisible = false;

            return;
          }
        }


        e.Effect = DragDropEffects.Copy;

        if (this._draggingItem != null) this._draggingItem.DragState = DragState.OverAllowedDropOther;

        // Schritt 1: Position des gedroppten Items im Layout holen
        // ... und etwas umgekehrt: Rectangle aus Item holen

        // Schritt 2: links/rechts-Position vom Control zum Mauszeiger ermitteln

        this.DragIndicatorInformation.ShowIndicatorBesideItem = hitInfo.Layout;
        this.DragIndicatorInformation.DragIndicatorVisible = true;

        var hitRect = OneCombinedItemViewInfo.GetHitItemRect(hitInfo.Layout);

        // Mouse-Position relativ zum Control
        var pt = this._owner.PointToClient(new Point(e.X, e.Y));

        // Same nearest-edge rule as on drop, so the marker shows where the item will land.
        int diffLeft = pt.X - hitRect.Left;
        int diffRight = hitRect.Right - pt.X;

        this.DragIndicatorInformation.IndicatorLocation = diffLeft < diffRight
                               ? DragIndicatorLocation.LeftOfItem
                               : DragIndicatorLocation.RightOfItem;

        this._owner.Refresh();
      }
    }

    public void NotifyGiveFeedback(GiveFeedbackEventArgs e)
    {
      e.UseDefaultCursors = false;
      // A Copy effect shows the SizeAll cursor, anything else the No cursor.
      Cursor.Current = (e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy ? Cursors.SizeAll : Cursors.No;
    }

    public void NotifyDragLeave()
    {
      // OverMyself becomes AwayFromMyself on leaving, any other state goes back to Untouched.
      if (this._draggingItem != null)
      {
        this._draggingItem.DragState = this._draggingItem.DragState == DragState.OverMyself 
                                         ? DragState.AwayFromMyself
                                         : DragState.Untouched;
      }

      this.DragIndicatorInformation.DragIndicatorVisible = false;
    }

    #endregion
  }
}
