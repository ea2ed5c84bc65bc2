/*
 * Passed to notify bar button and link handlers, giving them the clicked content and a way to ask
 * for the bar to close.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
	public class NotifyBarButtonClickEventArgs : EventArgs
	{
		public NotifyBarButtonClickEventArgs(NotifyBarContentInformation contentInformation)
		{
			ContentInformation = contentInformation;
		}

		/// <summary>
		/// Starts false; a handler sets it to request closing.
		/// </summary>
		public bool WantCloseNotifyBar { get; set; }

		public NotifyBarContentInformation ContentInformation { get; }
	}
}
