/*
 * Turns the mouse over a child tab header into item states: the item under the mouse is hovered,
 * a click selects the item under it after SelectedLayoutChanging lets it (Cancel keeps the old
 * one), then SelectedLayoutChanged tells of the change. The header repaints on each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal sealed class HitTestController
    {
        private readonly MyGeneralChildTabHeaderControl _owner;
        /// <summary>
        /// Both references point at the wrappers themselves, whose State flags the header reads
        /// when painting.
        /// </summary>
        private BackendHeaderItemWrapper? _hoverLayout;
        private BackendHeaderItemWrapper? _selectedLayout;

        public HitTestController(MyGeneralChildTabHeaderControl owner)
        {
            _owner = owner;
        }

        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedLayoutChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedLayoutChanged;

        /// <summary>
        /// Only the reference is cleared: the old wrapper keeps its Selected flag and nothing is
        /// repainted. A later click on any item, even the same one, then goes through
        /// SelectedLayoutChanging again, and that event reports no previous item (-1, null).
        /// </summary>
        public void RemoveSelection()
        {
            _selectedLayout = null;
        }

        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            setHover(hitInfo.Layout);
        }

        public void NotifyMouseLeave()
        {
            setHover(null);
        }

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons, Point? pos)
        {
            var layout = hitInfo.Layout;
            // Clicks on empty space or on the already selected item raise no events.
            if (layout == null || ReferenceEquals(layout, _selectedLayout))
                return;

            var previous = _selectedLayout;
            // With no previous selection, the previous index is -1 and its info is null.
            var changing = new SelectedHeaderItemChangingEventArgs(previous?.Index ?? -1, previous?.UnderlyingInfo,
                layout.Index, layout.UnderlyingInfo, buttons, pos);
            SelectedLayoutChanging?.Invoke(this, changing);
            // A cancelled change alters no flags and causes no repaint.
            if (changing.Cancel)
                return;

            // Only the Selected bit is cleared or set, so a Hover flag on the same wrapper
            // survives.
            if (previous != null)
                previous.State &= ~ItemState.Selected;
            layout.State |= ItemState.Selected;
            _selectedLayout = layout;
            // The repaint is requested before SelectedLayoutChanged is raised, so handlers already
            // find the new states in place.
            _owner.Invalidate();

            SelectedLayoutChanged?.Invoke(this, new SelectedHeaderItemChangedEventArgs(previous?.Index ?? -1,
                previous?.UnderlyingInfo, layout.Index, layout.UnderlyingInfo, buttons, pos));
        }

        private void setHover(BackendHeaderItemWrapper? layout)
        {
            // Moves inside the same item return here, so the header is not invalidated on every
            // mouse move.
            if (ReferenceEquals(layout, _hoverLayout))
                return;

            if (_hoverLayout != null)
                _hoverLayout.State &= ~ItemState.Hover;
            if (layout != null)
                layout.State |= ItemState.Hover;
            _hoverLayout = layout;
            _owner.Invalidate();
        }
    }
}
