using System;
using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Base
{
    /// <summary>
    /// Provides base functions for header edit control
    /// </summary>
    internal class HeaderEditBaseProvider
    {
        #region Private member data
        private DelayedFunctionDelegate _function;
        private Timer _timer;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets/Sets the initial information.
        /// </summary>
        public HeaderEditInitialInformation InitialInformation { get; set; }
        #endregion

        #region Public methods

        /// <summary>
        /// Execute delayed function
        /// </summary>
        /// <param name="function"></param>
        public void ExecuteDelayedFunction(DelayedFunctionDelegate function)
        {
            if (_timer == null)
            {
                _timer = new Timer();
                _timer.Tick += _timer_Tick;
                _timer.Interval = 400;
            }

            _function = function;
            _timer.Stop();
            _timer.Start();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Timer is finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            var func = _function;
            if (func != null)
            {
                func();
                _function = null;
            }
        }

        #endregion
    }
}
