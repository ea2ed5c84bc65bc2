/*
 * Exposes one widget cell of a WidgetSelectRootControl to accessibility clients as an outline
 * item. Bounds, name and state are read live from the wrapped widget info and the root control's
 * HitTestController. The default action and the selection requests are turned into the same click
 * and mouse-move notifications that mouse input produces.
 */
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using SolsaRel.Specialized.WidgetSelection.BackendBase;
using SolsaRel.Specialized.WidgetSelection.BackendInfos;
using SolsaRel.Specialized.WidgetSelection.BackendViewInfos;

namespace SolsaRel.Specialized.WidgetSelection.BackendAccessibility
{
  internal class WidgetSelectCellAccessibleObject : AccessibleObject
  {
    private readonly WidgetSelectRootControlAccessibleObject _parent;
    readonly WidgetSelectRootControl _widgetSelectRootControl;
    readonly BackendWidgetInfoWrapper _widgetInfo;

    public WidgetSelectCellAccessibleObject(WidgetSelectRootControlAccessibleObject parent, WidgetSelectRootControl widgetSelectRootControl, BackendWidgetInfoWrapper widgetInfo)
    {
      _parent = parent;
      _widgetSelectRootControl = widgetSelectRootControl;
      _widgetInfo = widgetInfo;
    }

    public override Rectangle Bounds
    {
      get
      {
        // The controller returns the cell in client coordinates, while accessibility clients
        // expect screen coordinates, hence the conversion.
        var cellBounds = _widgetSelectRootControl.HitTestController.GetBounds(_widgetInfo);
        return _widgetSelectRootControl.RectangleToScreen(cellBounds);
      }
    }

    public override string DefaultAction
    {
      get { return "Click"; }
    }

    /// <summary>
    /// Builds a hit result for this widget and reports a click, the same controller call
    /// OnMouseClick makes for a mouse hit.
    /// </summary>
    public override void DoDefaultAction()
    {
      var hitInfo = SelectionHelper.MakeHitInfoForWidget(_widgetInfo);
      _widgetSelectRootControl.HitTestController.NotifyMouseClick(hitInfo, true);
    }

    /// <summary>
    /// Any of the four focus or selection flags moves the hover to this cell as a mouse move would;
    /// RemoveSelection alone, or no flag, does nothing.
    /// </summary>
    public override void Select(AccessibleSelection flags)
    {
      if (
        flags.HasFlag(AccessibleSelection.TakeFocus)
        || flags.HasFlag(AccessibleSelection.TakeSelection)
        || flags.HasFlag(AccessibleSelection.AddSelection)
        || flags.HasFlag(AccessibleSelection.ExtendSelection)
        )
      {
        var hitInfo = SelectionHelper.MakeHitInfoForWidget(_widgetInfo);
        _widgetSelectRootControl.HitTestController.NotifyMouseMove(hitInfo);
      }
    }

    public override AccessibleObject HitTest(int x, int y)
    {
      // A cell has no accessible children, so hit tests inside it return null.
      return null;
    }

    public override string Name
    {
      get { return _widgetInfo.UnderlyingInfo.Text; }
    }

    public override AccessibleStates State
    {
      get
      {
        AccessibleStates states = AccessibleStates.None;

        // Hover maps to HotTracked and Selected to Selected; both can be set at once.
        if (_widgetInfo.State.HasFlag(ItemState.Hover))
        {
          states |= AccessibleStates.HotTracked;
        }

        if (_widgetInfo.State.HasFlag(ItemState.Selected))
        {
          states |= AccessibleStates.Selected;
        }

        return states;
      }
    }

    public override AccessibleRole Role
    {
      get { return AccessibleRole.OutlineItem; }
    }

    public override AccessibleObject Parent
    {
      get { return _parent; }
    }
  }
}
