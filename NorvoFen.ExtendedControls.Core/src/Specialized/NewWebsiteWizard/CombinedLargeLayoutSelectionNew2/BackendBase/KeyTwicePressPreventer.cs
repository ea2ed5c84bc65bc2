/*
 * Detects the same key coming in again sooner than the system keyboard delay, so a held or
 * repeated key can be ignored.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
	internal class KeyTwicePressPreventer
	{
		private Keys _currentKeyboardState;
		private DateTime _date;

		/// <summary>
		/// Only compares against the last recorded key and does not record; the caller must call
		/// RecordKey. Until then the stored key is Keys.None.
		/// </summary>
		public bool WasPressedTooFast(Keys keys)
		{
			var dateNow = DateTime.Now;
			if (_currentKeyboardState == keys)
			{
				// Interval is the larger of 100 and SystemInformation.KeyboardDelay, in
				// milliseconds.
				return ((dateNow - _date).TotalMilliseconds < System.Math.Max(100, SystemInformation.KeyboardDelay));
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
