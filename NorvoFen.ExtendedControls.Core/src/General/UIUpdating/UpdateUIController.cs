/*
 * Runs the UI refresh of one control. PerformUpdateUI hands a new UpdateUIInformation to the
 * target's DoUpdateUI, on the owner's UI thread; a refresh started inside a refresh is dropped.
 * ShouldProcess lets DoUpdateUI skip a request whose token this controller has already handled,
 * so a request passed on through parent and child controls runs once per control. The host can
 * stop all processing through WantShouldProcess (the main program does while it exits).
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General.UIUpdating
{
    public class UpdateUIController
    {
        private readonly Control _owner;
        private bool _insidePerform;
        private Guid _lastToken = Guid.Empty;

        /// <summary>
        /// When set and answering false, ShouldProcess answers false for every request.
        /// </summary>
        public static Func<bool> WantShouldProcess { get; set; }

        public UpdateUIController(Control owner)
        {
            _owner = owner;
        }

        public void PerformUpdateUI(IUpdateUI target, object userState = null)
        {
            if (_owner != null && _owner.IsHandleCreated && _owner.InvokeRequired)
            {
                _owner.BeginInvoke(new Action(() => PerformUpdateUI(target, userState)));
                return;
            }

            if (_insidePerform) return;

            _insidePerform = true;
            try
            {
                target.DoUpdateUI(new UpdateUIInformation(userState));
            }
            finally
            {
                _insidePerform = false;
            }
        }

        /// <summary>
        /// True the first time a request's token reaches this controller, false for every repeat.
        /// </summary>
        public bool ShouldProcess(UpdateUIInformation information)
        {
            if (WantShouldProcess != null && !WantShouldProcess()) return false;
            if (information == null) return true;
            if (information.Token == _lastToken) return false;

            _lastToken = information.Token;
            return true;
        }
    }
}
