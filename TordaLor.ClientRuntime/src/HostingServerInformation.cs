/*
 * Holds one settable string property, PublicRootUrl, with no validation or default.
 */
namespace TordaLor.ClientRuntime
{
  public class HostingServerInformation
  {
    public string PublicRootUrl { get; set; }
  }
}
