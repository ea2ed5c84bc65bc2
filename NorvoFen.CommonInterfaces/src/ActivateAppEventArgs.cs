namespace NorvoFen.CommonInterfaces
{
	using System;

	/// <summary>
	/// Tells that the application got activated or deactivated (WM_ACTIVATEAPP).
	/// </summary>
	public class ActivateAppEventArgs : EventArgs
	{
		public ActivateAppEventArgs(bool activated, int threadID)
		{
			Activated = activated;
			ThreadID = threadID;
		}

		/// <summary>
		/// True when the application got activated, false when it got deactivated.
		/// </summary>
		public bool Activated { get; }

		/// <summary>
		/// The thread that owns the window being activated or deactivated.
		/// </summary>
		public int ThreadID { get; }
	}
}
