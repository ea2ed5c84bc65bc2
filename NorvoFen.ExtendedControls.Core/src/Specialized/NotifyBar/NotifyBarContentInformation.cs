/*
 * Describes what one notify bar shows: icon, text, an optional close button, two numbered buttons,
 * a right link and a right button, each with its own title and click handler.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
	public sealed class NotifyBarContentInformation
	{
		public object Tag { get;set; }

		public string UniqueID { get; set; }

		public NotifyBarIcon Icon { get; set; }

		public string Text { get; set; }

		public bool ShowCloseButton { get; set; }

		public string Button1Title { get; set; }

		public EventHandler<NotifyBarButtonClickEventArgs> Button1Click { get; set; }

		public bool Button2IsPrimary { get; set; }

		public string Button2Title { get; set; }

		public EventHandler<NotifyBarButtonClickEventArgs> Button2Click { get; set; }

		public string RightLinkTitle { get; set; }

		public EventHandler<NotifyBarButtonClickEventArgs> RightLinkClick { get; set; }

		public bool ButtonRightIsPrimary { get; set; }

		public string RightButtonTitle { get; set; }

		public EventHandler<NotifyBarButtonClickEventArgs> RightButtonClick { get; set; }

		/// <summary>
		/// Button1 starts as primary while Button2 and the right button start as false, so only
		/// Button1 is primary unless the caller changes these.
		/// </summary>
		public bool Button1IsPrimary { get; set; } = true;
	}
}
