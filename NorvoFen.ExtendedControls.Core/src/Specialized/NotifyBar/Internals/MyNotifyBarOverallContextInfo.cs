/*
 * Holds the skin's notify bar settings: appearance entries for each icon, plus SVG data for the
 * close button in its normal and hover states.
 */
using System.Collections.Generic;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals
{
	public class MyNotifyBarOverallContextInfo
	{
		public Dictionary<NotifyBarIcon, NotifyBarDiscreteContextInfo> DiscreteInfos { get; set; }

		public byte[] CloseButtonSvgNormal { get; set; }

		public byte[] CloseButtonSvgHover { get; set; }
	}
}
