/*
 * Exposes the widget selection control to accessibility clients as an outline whose children are
 * the control's elements. Hit tests and child lookups go through the control's own element
 * queries, and each answer wraps the found element in a new cell accessible object that links back
 * to this root.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendAccessibility;

/// <summary>
/// This is similar like a workspace panel accessibility object: The list of 'cells' will be built on demand per query.
/// Please see: https://docs.microsoft.com/de-de/troubleshoot/windows-client/shell-experience/create-dynamic-lists-for-custom-widgets
/// </summary>
internal sealed class WidgetSelectRootControlAccessibleObject : Control.ControlAccessibleObject
{
    #region Members
     
    private readonly WidgetSelectRootControl _widgetSelectRootControl;
    #endregion

    #region Construction 

    public WidgetSelectRootControlAccessibleObject(WidgetSelectRootControl widgetSelectRootControl) : base(widgetSelectRootControl)
    {
        _widgetSelectRootControl = widgetSelectRootControl;
    }

    #endregion 
    
    #region Overrides

    public override AccessibleRole Role => AccessibleRole.Outline;

    public override string Name => _widgetSelectRootControl.Name;

    public override AccessibleObject? HitTest(int x, int y)
    {
        // Accessibility clients give screen coordinates, so they are converted to client
        // coordinates before the element lookup.
        var info = _widgetSelectRootControl.GetElementAt(_widgetSelectRootControl.PointToClient(new(x, y)));
        // Returning null tells the client that no element lies under the point.
        return info is not null ? new WidgetSelectCellAccessibleObject(this, _widgetSelectRootControl, info) : null;
    }

    /// <summary>
    /// A new wrapper is made for each call around whatever GetAtIndex returns for the index. Valid
    /// indexes should stay below GetChildCount.
    /// </summary>
    public override AccessibleObject? GetChild(int index) => new WidgetSelectCellAccessibleObject(this, _widgetSelectRootControl, _widgetSelectRootControl.GetAtIndex(index));
    
    public override int GetChildCount() => _widgetSelectRootControl.ElementCount;

    #endregion
}
