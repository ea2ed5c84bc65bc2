namespace NorvoFen.RuntimeGui.MiscControls
{
	using System;
	using System.Drawing;

	public class LinkClickedExEventArgs : EventArgs
	{
		public LinkClickedExEventArgs(string linkText, string linkUrl, Point mouseLocation)
		{
			LinkText = linkText;
			LinkUrl = linkUrl;
			MouseLocation = mouseLocation;
		}

		/// <summary>The text of the link as shown.</summary>
		public string LinkText { get; }

		/// <summary>The address behind the link, or null when the text is the address.</summary>
		public string LinkUrl { get; }

		/// <summary>Where the mouse was, in the coordinates of the control.</summary>
		public Point MouseLocation { get; }
	}
}
