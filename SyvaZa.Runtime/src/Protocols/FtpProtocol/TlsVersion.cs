using System;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    /// <summary>
    /// The TLS versions allowed for FTPS, as a set of flags; None lets the engine choose.
    /// </summary>
    [Flags]
    public enum TlsVersion
    {
        None = 0,
        SSL30 = 1,
        TLS10 = 2,
        TLS11 = 4,
        TLS12 = 8,
        TLS13 = 16,
        Any = TLS10 | TLS11 | TLS12 | TLS13,
        Unknown = 1024
    }
}
