/*
 * Reports whether the same Keys value recorded by the last RecordKey call comes again within the
 * larger of 100 and SystemInformation.KeyboardDelay milliseconds; callers must record each
 * accepted key themselves.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase
{
	internal class KeyTwicePressPreventer
	{
		Keys _currentKeyboardState;

		DateTime _date;

		public bool WasPressedTooFast(Keys keys)
		{
			DateTime now = DateTime.Now;
			if (_currentKeyboardState == keys)
			{
				double interval = (now - _date).TotalMilliseconds;
				return interval < Math.Max(100, SystemInformation.KeyboardDelay);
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
