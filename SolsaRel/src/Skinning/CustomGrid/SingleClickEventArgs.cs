/*
 * Event data with no payload; only the event itself matters.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System;

  public class SingleClickEventArgs : EventArgs
  {
    public SingleClickEventArgs()
    {
    }
  }
}
