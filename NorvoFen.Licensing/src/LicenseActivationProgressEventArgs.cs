/*
 * Event data whose Status text reports each step of license activation.
 */
namespace NorvoFen.Licensing
{
  using System;

  public class LicenseActivationProgressEventArgs : EventArgs
  {
    public string Status { get; set; }
  }
}
