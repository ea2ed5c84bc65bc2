/*
 * Tracks which layout the pointer hovers over and which is selected, setting or clearing their
 * state flags and repainting only the affected rectangles on the owning control. Mouse move, leave
 * and click notifications, and the keyboard methods that turn an index into a hit result and send
 * it down the click path, first shift the current item into its "previous" field and then store
 * the new one. The change handlers clear the flag on the previous item, set it on the current one
 * and invalidate both rectangles. A changed selection raises a cancellable changing event before
 * it is stored and a changed event after, then scrolls the owner so the selected layout is
 * visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Each previous field holds the item that was current before the latest notification, so
        /// the handlers know whose flag to clear and which area to repaint.
        /// </summary>
        private BackendLayoutWrapper _previousHoverLayout;
        private BackendLayoutWrapper _currentHoverLayout;
        private BackendLayoutWrapper _previousSelectedLayout;
        private BackendLayoutWrapper _currentSelectedLayout;
        private readonly LayoutSelectRootControl _owner;

        public HitTestController(LayoutSelectRootControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Raises no events. Nulling the previous field too means the next click compares against
        /// no selection.
        /// </summary>
        public void RemoveSelection()
        {
            if (_currentSelectedLayout != null)
            {
                _currentSelectedLayout.State &= ~ItemState.Selected;
                _owner.Invalidate(calcDrawRectangle(_currentSelectedLayout));
            }

            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        private void handleHoverChanged()
        {
            var isOptModified = false;

	        if (_previousHoverLayout.WasChanged(_currentHoverLayout)) {
		        if (_previousHoverLayout != null) {
			        var previousHoverRect = calcDrawRectangle(_previousHoverLayout);
			        _previousHoverLayout.State &= ~ItemState.Hover;
			        _owner.Invalidate(previousHoverRect);
			        isOptModified = true;
		        }

		        if (_currentHoverLayout != null) {
			        var currentHoverRect = calcDrawRectangle(_currentHoverLayout);
			        _currentHoverLayout.State |= ItemState.Hover;
			        _owner.Invalidate(currentHoverRect);
			        isOptModified = true;
		        }
	        }

	        // Repaints at once, and only when a rectangle was invalidated, so hover feedback
	        // follows the pointer.
	        if (isOptModified) {
                _owner.Update();
            }
        }

        /// <summary>
        /// Passing force skips the WasChanged check; NotifyMouseClick always passes true because it
        /// has already compared the two items itself.
        /// </summary>
        private void handleSelectedChanged(bool force, bool animate = true)
        {
            var isOptModified = false;

	        if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout)) {
		        if (_previousSelectedLayout != null) {
			        var previousSelectedRect = calcDrawRectangle(_previousSelectedLayout);
			        _previousSelectedLayout.State &= ~ItemState.Selected;
			        _owner.Invalidate(previousSelectedRect);
			        isOptModified = true;
		        }

		        if (_currentSelectedLayout != null) {
			        var currentSelectedRect = calcDrawRectangle(_currentSelectedLayout);
			        _currentSelectedLayout.State |= ItemState.Selected;
			        _owner.Invalidate(currentSelectedRect);
			        isOptModified = true;
		        }
	        }

	        // The UI notification, repaint and scroll run only when a flag actually changed.
	        if (isOptModified) {
                _owner.NotifyNeedUpdateUI();
                _owner.Update();
                ensureLayoutVisible(_currentSelectedLayout, animate);
            }
        }

        internal void ensureLayoutVisible(BackendLayoutWrapper layout, bool animate = true)
        {
	        if (layout == null) {
		        return;
	        }

	        var layoutRect = calcDrawRectangle(layout);

	        // The parent's visible area is expressed in the owner's coordinates by starting it at
	        // the current horizontal scroll position.
	        var parentClientRect = new Rectangle(_owner.GetXScrollPosition(), 0, _owner.Parent.ClientRectangle.Width,
		        _owner.Parent.ClientRectangle.Height);

	        if (parentClientRect.Contains(layoutRect)) {
		        return;
	        }

	        var additionalScrollOffset = calcAdditionalScrollOffset();

	        // Scrolling left puts the item's left edge 8 pixels from the view's edge. Scrolling
	        // right moves by the overflow plus an extra offset: with the view's right edge at 500
	        // and the item's right edge at 560, it moves 60 pixels plus
	        // calcAdditionalScrollOffset.
	        if (layoutRect.Left <= parentClientRect.Left) {
		        _owner.SetXScrollPosition(layoutRect.Left - 8, animate);
	        }
	        else {
		        var differenceX = layoutRect.Right - parentClientRect.Right;
		        _owner.SetXScrollPosition(_owner.GetXScrollPosition() + differenceX + additionalScrollOffset, animate);
	        }
        }

        /// <summary>
        /// Example with a block width of 100 and a parent width of 500: the step is 104, 500 % 104
        /// is 84, and the result is 88.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
	        var parentWidth = _owner.Parent.ClientRectangle.Width;

	        var oneLayoutBlockPlusOffset =
		        DimensionInfos.OneLayoutBlockWidth + 4;

	        return Math.Abs(parentWidth % oneLayoutBlockPlusOffset) + 4;
        }

        /// <summary>
        /// Every invalidation and visibility check here uses this rectangle, so they stay in line
        /// with how OneLayoutViewInfo places an item.
        /// </summary>
        private static Rectangle calcDrawRectangle(BackendLayoutWrapper layout)
        {
	        var backendLayoutViewInfo =
		        BackendViewInfos.OneLayoutViewInfo.CalcDrawRectangle(layout);
	        return backendLayoutViewInfo;
        }

        public void NotifyMouseMove(HitTestResult hitInfo)
        {
	        // Any hit replaces the hover with hitInfo.Layout; a point over nothing is handled like
	        // the pointer leaving.
	        if (hitInfo.IsOnAny()) {
		        _previousHoverLayout = _currentHoverLayout;
		        _currentHoverLayout = hitInfo.Layout;

		        // Moving within one layout keeps the same item, so no repaint happens.
		        if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout)) {
			        handleHoverChanged();
		        }
	        }
	        else {
		        NotifyMouseLeave();
	        }
        }

        public void NotifyMouseLeave()
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = null;

            if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout)) {
                handleHoverChanged();
            }
        }

        public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;

        public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;

        /// <summary>
        /// The previous field is overwritten before the changing event. A hit that is not on a
        /// layout leaves the current selection as is, so the later comparison finds no change and
        /// nothing is raised.
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, bool animate = true)
        {
	        if (hitInfo.IsOnAny()) {
		        _previousSelectedLayout = _currentSelectedLayout;

		        if (hitInfo.IsOnLayout()) {
			        if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout)) {
				        var handler = SelectedLayoutChanging;

				        if (handler != null) {
					        var args = new SelectedLayoutChangingEventArgs(hitInfo.Layout.Index,
						        hitInfo.Layout.UnderlyingInfo);

					        handler(this, args);

					        // A cancelled change returns before the current selection is replaced,
					        // so nothing is repainted and no changed event follows.
					        if (args.Cancel) {
						        return;
					        }
				        }
			        }

			        _currentSelectedLayout = hitInfo.Layout;
		        }

		        if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout)) {
			        handleSelectedChanged(true, animate);

			        var handler = SelectedLayoutChanged;

			        if (handler != null) {
				        var args = new SelectedLayoutChangedEventArgs(hitInfo.Layout.Index,
					        hitInfo.Layout.UnderlyingInfo);

				        handler(this, args);
			        }
		        }
	        }
        }

        public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

	        var selectedLayoutIndex = SelectionHelper.GetSelectedLayoutIndex(infos);

            // Example: selected index 3 gives 2, and 0 stays 0. Then the click path sees the same
            // item and raises no events.
            var newSelectedLayoutIndex = Math.Max(selectedLayoutIndex - 1, 0);

            var hitInfo = SelectionHelper.MakeHiInfoForIndex(newSelectedLayoutIndex, infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoRight(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            var selectedLayoutIndex = SelectionHelper.GetSelectedLayoutIndex(infos);

            // Example with 5 items: selected index 4 stays 4, because Length - 1 is the upper
            // bound.
            var newSelectedLayoutIndex = Math.Min(selectedLayoutIndex + 1, infos.Length - 1);

            var hitInfo = SelectionHelper.MakeHiInfoForIndex(newSelectedLayoutIndex, infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            // Jumping goes through the click path, so events, repainting and scrolling happen just
            // as they do for a mouse click.
            var hitInfo = SelectionHelper.MakeHiInfoForIndex(0, infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoLast(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            var hitInfo = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);

            NotifyMouseClick(hitInfo);
        }

        /// <summary>
        /// Null until a layout is clicked or chosen by key, and again after RemoveSelection.
        /// </summary>
        public BackendLayoutWrapper GetSelectedLayout()
        {
            return _currentSelectedLayout;
        }
    }
}
