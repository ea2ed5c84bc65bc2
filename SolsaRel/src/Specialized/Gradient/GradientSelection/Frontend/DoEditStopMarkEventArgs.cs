/*
 * Event data naming the stop mark to edit. A handler sets Handled to report that it dealt with the
 * edit.
 */
using System;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.Frontend
{
  public class DoEditStopMarkEventArgs : EventArgs
  {
    public GradientStopMark StopMark { get; private set; }

    public bool Handled { get; set; }

    public DoEditStopMarkEventArgs(GradientStopMark stopMark)
      : base()
    {
      StopMark = stopMark;
    }
  }
}
