/*
 * Exposes one widget cell of the selection control to accessibility clients, mapping its screen
 * bounds, text, hover and selected state onto the owning root control. Actions are not carried out
 * directly: they are turned into hit-test infos and fed to the root control's HitTestController as
 * if the mouse had moved over or clicked the widget.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendAccessibility;

/// <summary>
/// Guarantees that the accessible name is loaded only when requested.
/// </summary>
internal sealed class WidgetSelectCellAccessibleObject : AccessibleObject
{
    #region Members

    /// <summary>
    /// Returned as Parent, linking the cell to the root control's accessible object.
    /// </summary>
    private readonly WidgetSelectRootControlAccessibleObject _parent;
    private readonly WidgetSelectRootControl _widgetSelectRootControl;
    private readonly BackendWidgetInfoWrapper _widgetInfo;

    #endregion

    #region Construction 

    public WidgetSelectCellAccessibleObject(WidgetSelectRootControlAccessibleObject parent,
        WidgetSelectRootControl widgetSelectRootControl,
        BackendWidgetInfoWrapper widgetInfo)
    {
        _parent = parent;
        _widgetSelectRootControl = widgetSelectRootControl;
        _widgetInfo = widgetInfo;
    }

    #endregion

    #region Accessibility Object Overrides

    public override Rectangle Bounds 
    {
        get
        {
            // HitTestController works in client coordinates, while AccessibleObject.Bounds is
            // reported in screen coordinates, so the root control converts the rectangle.
            return _widgetSelectRootControl.RectangleToScreen(_widgetSelectRootControl.HitTestController.GetBounds(_widgetInfo));
        }
    }

    public override string DefaultAction => "Click";

    public override void DoDefaultAction()
    {
        // Follows the same controller path as OnMouseClick, with true as the second argument.
        var hitTestInfo = SelectionHelper.MakeHitInfoForWidget(_widgetInfo);
        _widgetSelectRootControl.HitTestController.NotifyMouseClick(hitTestInfo, true);
    }

    public override void Select(AccessibleSelection flags)
    {
        // Any focus or selection request becomes a simulated hover over the widget; None or
        // RemoveSelection alone does nothing.
        if ((flags.HasFlag(AccessibleSelection.TakeFocus) ||
            flags.HasFlag(AccessibleSelection.TakeSelection) ||
            flags.HasFlag(AccessibleSelection.AddSelection) ||
            flags.HasFlag(AccessibleSelection.ExtendSelection)))
        {
            var hitTestInfo = SelectionHelper.MakeHitInfoForWidget(_widgetInfo);
            _widgetSelectRootControl.HitTestController.NotifyMouseMove(hitTestInfo);
        }
    }

    /// <summary>
    /// Cells have no children, so hit tests below cell level return null.
    /// </summary>
    public override AccessibleObject? HitTest(int x, int y) => 
        null;

    /// <summary>
    /// Read on every access, so changed widget text shows up without a new object.
    /// </summary>
    public override string Name => _widgetInfo.UnderlyingInfo.Text;

    public override AccessibleStates State
    {
        get
        {
            // Only hover and selected are mapped; every other widget state reports None.
            var state = AccessibleStates.None;

            if (_widgetInfo.State.HasFlag(ItemState.Hover))
            {
                state |= AccessibleStates.HotTracked;
            }

            if (_widgetInfo.State.HasFlag(ItemState.Selected))
            {
                state |= AccessibleStates.Selected;
            }

            // Ignored:
            //    accessiblestates.collapsed
            //    accessiblestates.expanded
            //    accessiblestates.selectable
            //    accessiblestates.multiselectable
            //    accessiblestates.offscreen
            //    accessiblestates.readonly
            //    accessiblestates.TraversedFlag

            return state;
        }
    }

    public override AccessibleRole Role => AccessibleRole.OutlineItem;

    public override AccessibleObject Parent => _parent;

    #endregion
}
