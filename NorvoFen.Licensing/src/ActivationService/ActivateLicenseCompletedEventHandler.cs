using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace NorvoFen.Licensing.ActivationService
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
  public delegate void ActivateLicenseCompletedEventHandler(object sender, ActivateLicenseCompletedEventArgs e);
}
