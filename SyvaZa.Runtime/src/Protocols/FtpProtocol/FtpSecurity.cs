/*
 * FTP security choices, each described by a resource string; ImplicitSsl and ExplicitSslOrTls
 * share the values and descriptions of Implicit and Explicit, so either name compares equal.
 */
using SyvaZa.Runtime.Helper;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    public enum FtpSecurity
    {
        [LocalizableDescription("SR_FtpSecurity_Unsecure")]
        Unsecure,

        [LocalizableDescription("SR_FtpSecurity_Implicit")]
        Implicit,

        [LocalizableDescription("SR_FtpSecurity_Explicit")]
        Explicit,

        [LocalizableDescription("SR_FtpSecurity_Implicit")]
        ImplicitSsl = Implicit,

        [LocalizableDescription("SR_FtpSecurity_Explicit")]
        ExplicitSslOrTls = Explicit
    }
}
