/*
 * LicenseManager reports activation progress through this callback and asks it for an IWebProxy.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net;

namespace NorvoFen.Licensing
{
  public interface ILicensingCallback
  {
    void LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args);
    IWebProxy GetProxy();
  }
}
