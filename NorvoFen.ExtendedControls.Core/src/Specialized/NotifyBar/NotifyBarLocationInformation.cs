/*
 * Describes where and how a notify bar appears: parent and position or top docking, animation and
 * auto-hide durations, the controls below it and how they behave, and a control used for z-order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
	public sealed class NotifyBarLocationInformation
	{
		/// <summary>
		/// ControlsBelow is created here and has no setter, so callers fill it in place, for
		/// example through AddControlBelow.
		/// </summary>
		public NotifyBarLocationInformation()
		{
			ControlsBelow = new List<Control>();
		}

		public Control ParentControl { get; set; }

		public Point LocationInParent { get; set; }

		public bool DockTop { get; set; }

		public TimeSpan AnimateIntoDuration { get; set; }

		/// <summary>
		/// The defaults are 150 ms each; instance durations start at TimeSpan.Zero and are not set
		/// to these values.
		/// </summary>
		public static TimeSpan DefaultAnimateIntoDuration => TimeSpan.FromMilliseconds(150);

		public TimeSpan AnimateOutDuration { get; set; }

		public static TimeSpan DefaultAnimateOutDuration => TimeSpan.FromMilliseconds(150);

		public TimeSpan HideAfterTime { get; set; }

		public List<Control> ControlsBelow { get; }

		public ControlBelowBehaviour ControlBelowBehaviour { get; set; }

		public Control ZIndexBeforeControl { get; set; }

		/// <summary>
		/// Appends control and then each of moreControls in order, and returns this so calls can be
		/// chained.
		/// </summary>
		public NotifyBarLocationInformation AddControlBelow(Control control, params Control[] moreControls)
		{
			ControlsBelow.Add(control);

			foreach(var c in moreControls) {
				ControlsBelow.Add(c);
			}

			return this;
		}
	}
}
