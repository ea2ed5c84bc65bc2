/*
 * Turns mouse notifications from GradientSelectionControl into hover, selection, dragging, adding,
 * deleting and editing of gradient stop marks. Hover and selection are each kept as a
 * previous/current pair so a change can be detected and only the affected marks repainted. A left
 * press on a mark starts a drag; until the matching mouse-up, every mouse move sets that mark's
 * position from the pointer's X and re-sorts the owner's list, and hover tracking is suspended.
 * Structural changes are delegated back to the owner through DeleteStopMark, EditStopMark,
 * AddNewStopMark and SortStopMarks.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendBase
{
    internal sealed class HitTestController
    {
        #region Member
        /// <summary>
        /// Each previous/current pair is compared with IsEqualTo after every update; only a
        /// difference leads to a state change and repaint.
        /// </summary>
        private BackendStopMarkWrapper _previousHoverStopMark;
        private BackendStopMarkWrapper _currentHoverStopMark;

        private BackendStopMarkWrapper _previousSelectedStopMark;
        private BackendStopMarkWrapper _currentSelectedStopMark;

        /// <summary>
        /// Set only between a left MouseDown on a mark and the next MouseUp; while it is non-null,
        /// MouseMove drags instead of tracking hover.
        /// </summary>
        private BackendStopMarkWrapper _currentDraggedStopMark;
        #endregion

        private readonly GradientSelectionControl _owner;

        public HitTestController(GradientSelectionControl owner)
        {
            _owner = owner;
        }
        #region NotifyXXX
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            if (_currentDraggedStopMark == null)
            {
                // Hover only changes inside the stop-mark area; anywhere else is treated like the
                // pointer leaving the control, which clears the hover.
                if (hitInfo.IsOnStopMarkArea)
                {
                    _previousHoverStopMark = _currentHoverStopMark;
                    _currentHoverStopMark = hitInfo.StopMark;

                    if (!_previousHoverStopMark.IsEqualTo(_currentHoverStopMark))
                    {
                        handleHoverChanged();
                    }
                }
                else
                {
                    NotifyMouseLeave();
                }
            }
            else
            {
                // During a drag the hit result's stop mark is ignored; only the pointer's X
                // position is used, even outside the stop-mark area.
                float percentagePosition = calcPercentagePosition(hitInfo);
                handleDoDragging(percentagePosition);
            }
        }

        public void NotifyMouseDown(HitTestResult hitInfo, MouseButtons buttons)
        {
            // A press only arms a drag; the mark does not move until the following MouseMove.
            if (hitInfo.IsOnStopMark() && buttons.HasFlag(MouseButtons.Left))
            {
                _currentDraggedStopMark = hitInfo.StopMark;
                handleStartDragging();
            }
        }

        public void NotifyMouseUp(HitTestResult hitInfo)
        {
            if (_currentDraggedStopMark != null)
            {
                handleStopDragging();
                _currentDraggedStopMark = null;
            }
        }

        public void NotifyMouseLeave()
        {
            _previousHoverStopMark = _currentHoverStopMark;
            _currentHoverStopMark = null;

            if (!_previousHoverStopMark.IsEqualTo(_currentHoverStopMark))
            {
                handleHoverChanged();
            }
        }

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons)
        {
            // click on stopmark
            if (hitInfo.IsOnStopMark())
            {
                // The clicked mark becomes the current selection for either button, before the
                // button-specific branch runs.
                _previousSelectedStopMark = _currentSelectedStopMark;
                _currentSelectedStopMark = hitInfo.StopMark;

                // left
                if (buttons.HasFlag(MouseButtons.Left))
                {
                    if (!_previousSelectedStopMark.IsEqualTo(_currentSelectedStopMark))
                    {
                        handleSelectedChanged();
                    }
                }
                // right
                else if (buttons.HasFlag(MouseButtons.Right))
                {
                    // The owner deletes the mark just assigned as current, then both selection
                    // slots are cleared so no reference to the removed mark remains.
                    handleDeleteSelected();

                    _previousSelectedStopMark = null;
                    _currentSelectedStopMark = null;
                }
            }
            // left click new stopmark
            else if (hitInfo.IsOnEmptyStopMarkArea() && buttons.HasFlag(MouseButtons.Left))
            {
                // A left click in an empty part of the stop-mark area adds a new mark at the
                // clicked percentage.
                float percentagePosition = calcPercentagePosition(hitInfo);
                handleAddNewStopMark(percentagePosition);
            }
        }

        public void NotifyMouseDoubleClick(HitTestResult hitInfo, MouseButtons buttons)
        {
            if (hitInfo.IsOnStopMark() && buttons.HasFlag(MouseButtons.Left))
            {
                // A left double-click selects the mark and hands it to the owner, which raises
                // DoEditStopMark.
                _previousSelectedStopMark = _currentSelectedStopMark;
                _currentSelectedStopMark = hitInfo.StopMark;

                handleEditSelected();
            }
        }

        public void KeyboardGoLeft(BackendStopMarkWrapper[] infos)
        {
        }
        public void KeyboardGoRight(BackendStopMarkWrapper[] infos)
        {
        }
        public void KeyboardGoFirst(BackendStopMarkWrapper[] infos)
        {
        }
        #endregion NotifyXXX

        #region handleXXXX

        /// <summary>
        /// Each rectangle is computed before the Hover flag changes, then only those regions are
        /// invalidated; one Update at the end paints them synchronously instead of once per mark.
        /// </summary>
        private void handleHoverChanged()
        {
            bool wasChanged = false;

            if (_previousHoverStopMark.WasChanged(_currentHoverStopMark))
            {
                if (_previousHoverStopMark != null)
                {
                    var redrawRect = calcDrawRectangle(_previousHoverStopMark);
                    _previousHoverStopMark.State &= ~StopMarkState.Hover;
                    _owner.Invalidate(redrawRect);
                    wasChanged = true;
                }
                if (_currentHoverStopMark != null)
                {
                    var redrawRect = calcDrawRectangle(_currentHoverStopMark);
                    _currentHoverStopMark.State |= StopMarkState.Hover;
                    _owner.Invalidate(redrawRect);
                    wasChanged = true;
                }
            }
            if (wasChanged)
            {
                _owner.Update();
            }
        }

        /// <summary>
        /// The draw rectangle depends on the control's current width, because mark positions are
        /// percentages of it.
        /// </summary>
        private Rectangle calcDrawRectangle(BackendStopMarkWrapper stopMark)
        {
            return stopMark.GetDrawRect(_owner.Width);
        }

        private void handleSelectedChanged()
        {
        }

        private void handleDeleteSelected()
        {
            _owner.DeleteStopMark(_currentSelectedStopMark);
        }

        private void handleEditSelected()
        {
            _owner.EditStopMark(_currentSelectedStopMark);
        }

        private void handleAddNewStopMark(float percentagePosition)
        {
            _owner.AddNewStopMark(percentagePosition);
        }

        private void handleStartDragging()
        {
            // Pressed changes the mark's look, so the whole control is repainted at once.
            _currentDraggedStopMark.State |= StopMarkState.Pressed;

            _owner.Invalidate();
            _owner.Update();
        }

        private void handleDoDragging(float percentagePosition)
        {
            // The wrapper itself is kept, so _currentDraggedStopMark still points at the dragged
            // mark after sorting reorders the owner's list.
            _currentDraggedStopMark.UnderlyingStopMark.PercentagePosition = percentagePosition;

            _owner.SortStopMarks();

            _owner.Invalidate();
            _owner.Update();
        }

        private void handleStopDragging()
        {
            _currentDraggedStopMark.State &= ~StopMarkState.Pressed;

            _owner.Invalidate();
            _owner.Update();
        }
        #endregion

        #region helpers
        private float calcPercentagePosition(HitTestResult hitInfo)
        {
            // The gradient area excludes half a mark image on each side, e.g. a 216-pixel control
            // with 16-pixel marks gives padding 8 and a 200-pixel area, so X = 58 maps to (58 - 8)
            // / 200 * 100 = 25; pointers inside the padding yield values below 0 or above 100.
            int clickedX = hitInfo.Location.X - DimensionInfos.GradientAreaPaddingLeft;
            int totalWidth = _owner.Width - DimensionInfos.GradientAreaPaddingLeft - DimensionInfos.GradientAreaPaddingRight;

            float percentagePositionClick = (clickedX / (float)totalWidth) * 100;

            return percentagePositionClick;
        }



        #endregion
    }
}
