/*
 * Two cipher suite choices, each described by a resource string looked up by name.
 */
using SyvaZa.Runtime.Helper;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    public enum TlsCipherSuite
    {
        [LocalizableDescription("SR_TlsCipherSuite_All")]
        All,

        [LocalizableDescription("SR_TlsCipherSuite_SecureOnly")]
        Secure
    }
}
