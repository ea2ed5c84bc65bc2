/*
 * Detects repeats of the same key. RecordKey stores the key and the time, and WasPressedTooFast
 * returns true when that key comes again within the larger of 100 ms and
 * SystemInformation.KeyboardDelay.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    class KeyTwicePressPreventer
    {
        private Keys _currentKeyboardState;
        private DateTime _date;

        public bool WasPressedTooFast(Keys keys)
        {
            DateTime now = DateTime.Now;
            // A different key never counts as too fast.
            if (_currentKeyboardState == keys)
            {
                return (now - _date).TotalMilliseconds < Math.Max(100, SystemInformation.KeyboardDelay);
            }
            return false;
        }

        public void RecordKey(Keys keys)
        {
            _currentKeyboardState = keys;
            _date = DateTime.Now;
        }
    }
}
