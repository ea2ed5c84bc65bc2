/*
 * Tracks the pointer over a gradient control's stop marks and turns mouse events into hover, drag,
 * add, delete and edit actions on the owning GradientSelectionControl. The owner hit-tests each
 * event and passes the result to a Notify method. This class keeps which mark is hovered, selected
 * and dragged, sets and clears the Hover and Pressed flags on the wrappers, and invalidates the
 * owner so it repaints. Changes to the list itself go back through the owner's DeleteStopMark,
 * EditStopMark, AddNewStopMark and SortStopMarks. A drag lasts from a left press on a mark to the
 * next mouse up, and during it mouse moves reposition that mark instead of updating hover.
 */
namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendBase
{
    using BackendDimensions;
    using BackendInfos;
    using BackendViewInfos;
    using Frontend;
    using System.Drawing;
    using System.Windows.Forms;

    internal sealed class HitTestController
    {
        #region Fields

        /// <summary>
        /// Hover and selection each keep a previous and a current wrapper, so a change can be
        /// detected and the old mark's flags cleared.
        /// </summary>
        private BackendStopMarkWrapper _previousHoverStopMark;
        private BackendStopMarkWrapper _currentHoverStopMark;

        private BackendStopMarkWrapper _previousSelectedStopMark;
        private BackendStopMarkWrapper _currentSelectedStopMark;

        /// <summary>
        /// Non-null only between a left press on a mark and the next mouse up; while it is set,
        /// mouse moves drag instead of hovering.
        /// </summary>
        private BackendStopMarkWrapper _currentDraggedStopMark;


        private readonly GradientSelectionControl _owner;

        #endregion

        #region Constructors

        public HitTestController(GradientSelectionControl owner)
        {
            _owner = owner;
        }

        #endregion

        #region (internal Methods)



        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            if (_currentDraggedStopMark == null)
            {
                // normal
                if (hitInfo.IsOnStopMarkArea)
                {
                    // The current hover shifts to previous before the new hit is stored, so
                    // handleHoverChanged can clear the old mark and flag the new one.
                    _previousHoverStopMark = _currentHoverStopMark;
                    _currentHoverStopMark = hitInfo.StopMark;

                    if (_previousHoverStopMark.IsEqualTo(_currentHoverStopMark) == false)
                    {
                        this.handleHoverChanged();
                    }
                }
                else
                {
                    // Leaving the stop mark area is handled like leaving the control, so the
                    // hovered mark loses its Hover flag.
                    this.NotifyMouseLeave();
                }
            }
            else
            {
                // dragging
                float percentagePosition = this.calcPercentagePosition(hitInfo);
                // Hover is not updated while dragging; each move sets the dragged mark's position
                // from the pointer X.
                this.handleDoDragging(percentagePosition);
            }
        }

        public void NotifyMouseDown(HitTestResult hitInfo, MouseButtons buttons)
        {
            // start dragging
            if (hitInfo.IsOnStopMark() && buttons.HasFlag(MouseButtons.Left))
            {
                _currentDraggedStopMark = hitInfo.StopMark;
                this.handleStartDragging();
            }
        }

        public void NotifyMouseUp(HitTestResult hitInfo)
        {
            // stop dragging
            if (_currentDraggedStopMark != null)
            {
                this.handleStopDragging();
                // Cleared only after handleStopDragging, which still needs the wrapper to clear
                // its Pressed flag.
                _currentDraggedStopMark = null;
            }
        }

        public void NotifyMouseLeave()
        {
            _previousHoverStopMark = _currentHoverStopMark;
            _currentHoverStopMark = null;

            if (_previousHoverStopMark.IsEqualTo(_currentHoverStopMark) == false)
            {
                this.handleHoverChanged();
            }
        }

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons)
        {
            // handle it
            if (hitInfo.IsOnStopMark())
            {
                // Selection is recorded before the button check, so a right click also makes the
                // clicked mark current, and handleDeleteSelected then removes that mark.
                _previousSelectedStopMark = _currentSelectedStopMark;
                _currentSelectedStopMark = hitInfo.StopMark;

                if (buttons.HasFlag(MouseButtons.Left))
                {
                    if (_previousSelectedStopMark.IsEqualTo(_currentSelectedStopMark) == false)
                    {
                        handleSelectedChanged();
                    }
                }
                else if (buttons.HasFlag(MouseButtons.Right))
                {
                    this.handleDeleteSelected();

                    // Both selection fields are cleared so that no reference to the removed
                    // wrapper is kept.
                    _previousSelectedStopMark = null;
                    _currentSelectedStopMark = null;
                }
            }
            else if (hitInfo.IsOnEmptyStopMarkArea())
            {
                if (buttons.HasFlag(MouseButtons.Left))
                {
                    // A left click on the empty area adds a mark at the clicked position, for
                    // example 27.5 in the example at calcPercentagePosition.
                    float percentagePosition = this.calcPercentagePosition(hitInfo);
                    this.handleAddNewStopMark(percentagePosition);
                }
            }
        }

        public void NotifyMouseDoubleClick(HitTestResult hitInfo, MouseButtons buttons)
        {
            if (hitInfo.IsOnStopMark() && buttons.HasFlag(MouseButtons.Left))
            {
                // The clicked mark becomes selected before the owner raises its edit event for it.
                _previousSelectedStopMark = _currentSelectedStopMark;
                _currentSelectedStopMark = hitInfo.StopMark;

                this.handleEditSelected();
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

        #endregion

        #region Private Helpers

        private void handleHoverChanged()
        {
            bool wasInvalidated = false;
            // The draw rectangles are taken before the flags change, and only the areas of the two
            // affected marks are invalidated.
            if (_previousHoverStopMark.WasChanged(_currentHoverStopMark))
            {
                if (_previousHoverStopMark != null)
                {
                    var previousDrawRectangle = this.calcDrawRectangle(_previousHoverStopMark);

                    _previousHoverStopMark.State &= ~StopMarkState.Hover;
                    _owner.Invalidate(previousDrawRectangle);
                    wasInvalidated = true;
                }

                if (_currentHoverStopMark != null)
                {
                    var currentDrawRectangle = this.calcDrawRectangle(_currentHoverStopMark);

                    _currentHoverStopMark.State |= StopMarkState.Hover;
                    _owner.Invalidate(currentDrawRectangle);

                    wasInvalidated = true;
                }
            }

            // Update forces the invalidated areas to repaint at once, and it is skipped when
            // nothing was invalidated.
            if (wasInvalidated)
            {
                _owner.Update();
            }
        }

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
            _currentDraggedStopMark.State |= StopMarkState.Pressed;

            _owner.Invalidate();
            _owner.Update();
        }

        private void handleDoDragging(float percentagePosition)
        {
            // The position is written to the underlying stop mark and then the list is re-sorted.
            // The wrapper reference does not change, so the drag keeps tracking the same mark
            // after it passes another.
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

        private float calcPercentagePosition(HitTestResult hitInfo)
        {
            // translate X into PercentagePosition

            int fixedX = hitInfo.Location.X - DimensionInfos.GradientAreaPaddingLeft;
            // The gradient area is the width minus both paddings, and X is measured from the
            // area's left edge.
            int totalWidth = _owner.Width
                            - DimensionInfos.GradientAreaPaddingLeft
                            - DimensionInfos.GradientAreaPaddingRight;

            // There is no clamping: with Width 220 and both paddings 10, X 65 gives 55 / 200 * 100
            // = 27.5, while X 5 gives -2.5 and X 215 gives 102.5.
            float percentage = (float)fixedX / (float)totalWidth * 100f;

            return percentage;
        }

        #endregion
    }
}
