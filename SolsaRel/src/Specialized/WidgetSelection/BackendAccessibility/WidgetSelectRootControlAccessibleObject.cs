/*
 * Exposes the widget-selection root control to accessibility clients as an outline whose children
 * are cells, each wrapping one element of the control. Child count, indexed lookup and hit testing
 * all delegate to the control, and each lookup builds a new cell object with this object as its
 * parent.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.WidgetSelection.BackendBase;
using SolsaRel.Specialized.WidgetSelection.BackendInfos;

namespace SolsaRel.Specialized.WidgetSelection.BackendAccessibility
{
  internal class WidgetSelectRootControlAccessibleObject : Control.ControlAccessibleObject
  {
    readonly WidgetSelectRootControl _widgetSelectRootControl;
    public WidgetSelectRootControlAccessibleObject(WidgetSelectRootControl widgetSelectRootControl) : base(widgetSelectRootControl)
    {
      _widgetSelectRootControl = widgetSelectRootControl;
    }

    public override AccessibleRole Role
    {
      get { return AccessibleRole.Outline; }
    }

    public override string Name
    {
      get { return _widgetSelectRootControl.Name; }
    }

    public override AccessibleObject HitTest(int x, int y)
    {
      // Accessibility hit tests pass screen coordinates, so they are converted to the control's
      // client coordinates before the element lookup; a miss yields null.
      BackendWidgetInfoWrapper wrap = _widgetSelectRootControl.GetElementAt(_widgetSelectRootControl.PointToClient(new Point(x, y)));

      if (wrap != null)
      {
        return new WidgetSelectCellAccessibleObject(this, _widgetSelectRootControl, wrap);
      }

      return null;
    }

    public override AccessibleObject GetChild(int index)
    {
      return new WidgetSelectCellAccessibleObject(this, _widgetSelectRootControl, _widgetSelectRootControl.GetAtIndex(index));
    }

    public override int GetChildCount()
    {
      return _widgetSelectRootControl.ElementCount;
    }
  }
}
