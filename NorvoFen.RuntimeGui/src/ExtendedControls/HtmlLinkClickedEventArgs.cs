namespace NorvoFen.RuntimeGui.ExtendedControls
{
	using System;

	public class HtmlLinkClickedEventArgs : EventArgs
	{
		public HtmlLinkClickedEventArgs(string link)
		{
			Link = link;
		}

		/// <summary>The href of the clicked link.</summary>
		public string Link { get; }

		/// <summary>True stops the label from opening the link itself.</summary>
		public bool Handled { get; set; }
	}
}
