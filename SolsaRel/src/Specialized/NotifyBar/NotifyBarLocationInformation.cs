/*
 * Mutable placement and animation settings for a notify bar, plus the controls below it and how
 * they behave; AddControlBelow returns this instance so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace SolsaRel.Specialized.NotifyBar
{
  public sealed class NotifyBarLocationInformation
  {
    public NotifyBarLocationInformation()
    {
      // The list is created here and its setter is private, so callers can add to it but never
      // replace it.
      this.ControlsBelow = new List<Control>();
    }

    public Control ParentControl { get; set; }

    public Point LocationInParent { get; set; }

    public bool DockTop { get; set; }

    public TimeSpan AnimateIntoDuration { get; set; }

    public TimeSpan AnimateOutDuration { get; set; }

    public TimeSpan HideAfterTime { get; set; }


    /// <summary>
    /// Each read returns a new 150 ms value; nothing here copies either default into the instance
    /// durations.
    /// </summary>
    public static TimeSpan DefaultAnimateIntoDuration { get { return TimeSpan.FromMilliseconds(150d); } }

    public static TimeSpan DefaultAnimateOutDuration { get { return TimeSpan.FromMilliseconds(150d); } }


    public List<Control> ControlsBelow { get; private set; }

    public ControlBelowBehaviour ControlBelowBehaviour { get; set; }

    public NotifyBarLocationInformation AddControlBelow(Control control, params Control[] moreControls)
    {
      this.ControlsBelow.Add(control);

      foreach (var c in moreControls)
      {
        this.ControlsBelow.Add(c);
      }

      return this;
    }
  }
}
