namespace NorvoFen.RuntimeGui.MiscTools
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Stops an operation with a notice for the user: whoever catches it shows its message in a
	/// message box with the given buttons and icon instead of an error report.
	/// </summary>
	[Serializable]
	public class MessageBoxException : Exception
	{
		public MessageBoxException(string message, MessageBoxIcon icon)
			: this(message, MessageBoxButtons.OK, icon)
		{
		}

		public MessageBoxException(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
			: this(message, buttons, icon, false)
		{
		}

		/// <param name="overrideMainFormIsOwner">True shows the message box over the main window
		/// rather than over the window that was active.</param>
		public MessageBoxException(string message, MessageBoxButtons buttons, MessageBoxIcon icon, bool overrideMainFormIsOwner)
			: base(message)
		{
			Buttons = buttons;
			Icon = icon;
			OverrideMainFormIsOwner = overrideMainFormIsOwner;
		}

		public MessageBoxButtons Buttons { get; }

		public MessageBoxIcon Icon { get; }

		public bool OverrideMainFormIsOwner { get; }
	}
}
