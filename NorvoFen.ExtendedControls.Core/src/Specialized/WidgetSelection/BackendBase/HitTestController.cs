/*
 * Tracks which widget the pointer hovers over and which widget is selected, and turns mouse, leave
 * and keyboard notifications into state-flag changes and repaints on the owning control. Each
 * notify method moves the current widget into the matching previous field and stores the new one.
 * It then calls a change handler only when the two differ. The handlers clear the flag on the old
 * widget, set it on the new one and invalidate both draw rectangles, which come from the owner's
 * row layout. Keyboard moves reuse the click path without reporting a click.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Hover pair: the previous field is only read while a change is handled, and the current
        /// field decides which widget carries the Hover flag.
        /// </summary>
        private BackendWidgetInfoWrapper _previousHoverWidget;
        private BackendWidgetInfoWrapper _currentHoverWidget;

        /// <summary>
        /// Selection pair, handled like the hover pair but for the Selected flag, and changed only
        /// by clicks or keyboard moves.
        /// </summary>
        private BackendWidgetInfoWrapper _previousSelectedWidget;
        private BackendWidgetInfoWrapper _currentSelectedWidget;

        private readonly WidgetSelectRootControl _owner;

        public HitTestController(WidgetSelectRootControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Drops all four references without clearing State flags or repainting, so widgets that
        /// were flagged keep their flags.
        /// </summary>
        public void Reset()
        {
            _previousSelectedWidget = null;
            _currentSelectedWidget = null;

            _previousHoverWidget = null;
            _currentHoverWidget = null;
        }

        /// <summary>
        /// The old widget is handled first so that, when the pointer moves straight from one widget
        /// to another, the cursor ends up as Hand rather than Default.
        /// </summary>
        private void handleHoverChanged()
        {
            bool somethingChanged = false;

            if (_previousHoverWidget.WasChanged(_currentHoverWidget))
            {
                if (_previousHoverWidget != null)
                {
                    var rect = calcDrawRectangle(_previousHoverWidget);
                    _previousHoverWidget.State &= ~ItemState.Hover;
                    _owner.Invalidate(rect);
                    _owner.Cursor = Cursors.Default;
                    somethingChanged = true;
                }

                if (_currentHoverWidget != null)
                {
                    var rect = calcDrawRectangle(_currentHoverWidget);
                    _currentHoverWidget.State |= ItemState.Hover;
                    _owner.Invalidate(rect);
                    _owner.Cursor = Cursors.Hand;
                    somethingChanged = true;
                }
            }

            // Update repaints the invalidated areas now rather than on a later paint message.
            if (somethingChanged)
            {
                _owner.Update();
            }
        }

        private void handleSelectedChanged()
        {
            bool somethingChanged = false;

            if (_previousSelectedWidget.WasChanged(_currentSelectedWidget))
            {
                if (_previousSelectedWidget != null)
                {
                    var rect = calcDrawRectangle(_previousSelectedWidget);
                    _previousSelectedWidget.State &= ~ItemState.Selected;
                    _owner.Invalidate(rect);
                    somethingChanged = true;
                }

                if (_currentSelectedWidget != null)
                {
                    var rect = calcDrawRectangle(_currentSelectedWidget);
                    _currentSelectedWidget.State |= ItemState.Selected;
                    _owner.Invalidate(rect);
                    somethingChanged = true;
                }
            }

            // The owner refreshes its UI before the repaint, and scrolling runs last so it uses
            // the new selection; with no selected widget it does nothing.
            if (somethingChanged)
            {
                _owner.NotifyNeedUpdateUI();
                _owner.Update();

                ensureWidgetVisible(_currentSelectedWidget);
            }
        }

        /// <summary>
        /// The visible band is the parent's client size placed at the current scroll position, and
        /// Contains also checks width. Example: scroll 200 and height 400 give 200..600; a widget
        /// at 150..350 scrolls to 150 - 94 = 56, and one at 500..700 scrolls to 200 + (700 - 600 +
        /// 32) = 332.
        /// </summary>
        private void ensureWidgetVisible(BackendWidgetInfoWrapper widget)
        {
            if (widget != null)
            {
                var myBounds = calcDrawRectangle(widget);
                var visibleItemsRect = new Rectangle(0, _owner.GetYScrollPosition(),
                    _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

                if (!visibleItemsRect.Contains(myBounds))
                {
                    var additionalOffset = calcAdditionalScrollOffset();

                    // A widget at or above the top edge is aligned to its top minus the search box
                    // height; any other widget is treated as lying below and scrolled by its
                    // overflow plus a bottom margin.
                    if (myBounds.Top <= visibleItemsRect.Top)
                    {
                        _owner.SetYScrollPosition(myBounds.Top - DimensionInfos.ScrollOffsetTop, true);
                    }
                    else
                    {
                        var heightLess = myBounds.Bottom - visibleItemsRect.Bottom + DimensionInfos.ScrollOffsetBottom;
                        _owner.SetYScrollPosition(_owner.GetYScrollPosition() + heightLess + additionalOffset, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a fixed 0, so downward scrolls are the overflow plus ScrollOffsetBottom alone.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            return 0;
        }

        internal Rectangle GetBounds(BackendWidgetInfoWrapper widget)
        {
            return calcDrawRectangle(widget);
        }

        private Rectangle calcDrawRectangle(BackendWidgetInfoWrapper widget)
        {
            return BaseWidgetInfoViewInfo.CalcDrawRectangle(_owner.RowsInfo, widget);
        }

        /// <summary>
        /// Moving within the same widget triggers nothing, and moving onto empty space clears the
        /// hover the same way a mouse leave does.
        /// </summary>
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnWidget())
            {
                _previousHoverWidget = _currentHoverWidget;
                _currentHoverWidget = hitInfo.Widget;

                if (!_previousHoverWidget.IsEqualTo(_currentHoverWidget))
                {
                    handleHoverChanged();
                }
            }
            else
            {
                _previousHoverWidget = _currentHoverWidget;
                _currentHoverWidget = null;

                if (!_previousHoverWidget.IsEqualTo(_currentHoverWidget))
                {
                    handleHoverChanged();
                }
            }
        }

        public void NotifyMouseLeave()
        {
            _previousHoverWidget = _currentHoverWidget;
            _currentHoverWidget = null;

            if (!_previousHoverWidget.IsEqualTo(_currentHoverWidget))
            {
                handleHoverChanged();
            }
        }

        /// <summary>
        /// Clicks that miss every widget are ignored, so they never clear the selection. The
        /// selection change is handled before the owner hears of the click; keyboard moves pass
        /// false, so only the selection changes.
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, bool treatAsClick = true)
        {
            if (hitInfo.IsOnWidget())
            {
                _previousSelectedWidget = _currentSelectedWidget;
                if (hitInfo.IsOnWidget())
                {
                    _currentSelectedWidget = hitInfo.Widget;
                }

                if (!_previousSelectedWidget.IsEqualTo(_currentSelectedWidget))
                {
                    handleSelectedChanged();
                }
                if(treatAsClick)
                {
                    _owner.NotifyWidgetClick();
                }
            }
        }

        /// <summary>
        /// Steps one place back, clamped at 0: from index 3 it goes to 2, and from 0 it stays on 0.
        /// Null or empty arrays are ignored.
        /// </summary>
        public void KeyboardGoLeft(BackendWidgetInfoWrapper[] infos)
        {
            if(infos == null || infos.Length <= 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Max(SelectionHelper.GetSelectedWidgetIndex(infos) - 1, 0), infos);
            NotifyMouseClick(hitInfo, treatAsClick:false);
        }

        /// <summary>
        /// Steps one place forward, clamped at the last index: with 5 widgets, index 4 stays 4
        /// because Min(5, 4) is 4.
        /// </summary>
        public void KeyboardGoRight(BackendWidgetInfoWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Min(SelectionHelper.GetSelectedWidgetIndex(infos) + 1, infos.Length - 1), infos);
            NotifyMouseClick(hitInfo, treatAsClick: false);
        }

        public void KeyboardGoFirst(BackendWidgetInfoWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(0, infos);
            NotifyMouseClick(hitInfo, treatAsClick: false);
        }

        public void KeyboardGoLast(BackendWidgetInfoWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(infos.Length-1, infos);
            NotifyMouseClick(hitInfo, treatAsClick: false);
        }
    }
}
