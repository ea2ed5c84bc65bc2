/*
 * Turns hit-test results from the owning SwatchesControl's mouse events into changes on that
 * control. A mouse move sets the cursor from the hit location and repaints the control. A
 * left-button click or mouse-down on a swatch writes the hit index into the owner's SelectedIndex.
 */
using System;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendBase
{
    internal sealed class UserInteractionController
    {
		#region Fields

		private readonly SwatchesControl _owner;

		#endregion


		#region Events handling
        
        public UserInteractionController(SwatchesControl owner)
        {
            _owner = owner;
        }

        public void NotifyMouseClick(HitTestResult hit, MouseButtons button)
        {
            handleMouseClickOrDown(hit, button);
        }

        public void NotifyMouseDown(HitTestResult hit, MouseButtons button)
        {
            handleMouseClickOrDown(hit, button);
        }

        public void NotifyMouseMove(HitTestResult hit, MouseButtons button)
        {
            var control = _owner;
            // Any HitLocation other than None or Swatch throws, so a new location kind needs a
            // case here and in handleMouseClickOrDown.
            control.Cursor = hit.HitLocation switch
            {
                HitLocation.None => Cursors.Default,
                HitLocation.Swatch => Cursors.Hand,
                _ => throw new ArgumentOutOfRangeException()
            };
            // The repaint on every move lets the painters move the hover border to the swatch now
            // under the cursor.
            _owner.Invalidate();
        }

        #endregion


        /// <summary>
        /// Click and mouse-down both come here, so one left click can set SelectedIndex twice and
        /// raise the owner's change event each time. Right and middle buttons are ignored.
        /// </summary>
        private void handleMouseClickOrDown(HitTestResult hit, MouseButtons button)
        {
            if (button == MouseButtons.Left)
            {
                switch (hit.HitLocation)
                {
                    case HitLocation.None:
                        break;
                    case HitLocation.Swatch:
                        _owner.SelectedIndex = hit.Index;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
