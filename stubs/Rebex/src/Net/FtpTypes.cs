// Stand-in for Rebex (paid component, not used): settings, enums, event arguments and the
// exception of the FTP client, as the publishing engines use them.
using System;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
    public enum SslMode
    {
        None,
        Implicit,
        Explicit
    }

    [Flags]
    public enum TlsVersion
    {
        None = 0,
        SSL30 = 1,
        TLS10 = 2,
        TLS11 = 4,
        TLS12 = 8,
        TLS13 = 16
    }

    public enum TlsCipherSuite : long
    {
        None = 0,
        Secure = 1,
        All = 3
    }

    [Flags]
    public enum FtpExtensions
    {
        None = 0,
        ExtendedPassiveMode = 1
    }

    public enum FtpTransferMode
    {
        Stream,
        Zlib
    }

    public enum FtpState
    {
        Disconnected,
        Ready,
        Sending,
        Reading,
        Processing
    }

    public enum FtpExceptionStatus
    {
        Success,
        CouldNotConnect,
        ConnectFailure,
        ProtocolError,
        NotConnected,
        SocketClosedUnexpectedly,
        ConnectionClosed,
        Timeout,
        UnclassifiableError
    }

    public enum FtpProxyType
    {
        None,
        Socks4,
        Socks4a,
        Socks5,
        HttpConnect
    }

    public class FtpProxy
    {
        public FtpProxyType ProxyType { get; set; }
        public string Host { get; set; }
        public int Port { get; set; } = 1080;
        public bool BypassProxyOnLocal { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class FtpSettings
    {
        public bool IgnorePassiveModeAddress { get; set; }
        /// <summary>
        /// The Ftp stub never reads ConnectPassiveLater,
        /// DisableInvalidPassiveModeAddressWorkaround, SslServerName or SslAllowedSuites, so
        /// setting them changes nothing, while Rebex applies them to the connection.
        /// </summary>
        public bool ConnectPassiveLater { get; set; }
        public bool ForceExtendedDataChannelCommand { get; set; }
        public bool DisableInvalidPassiveModeAddressWorkaround { get; set; }
        public bool SslAcceptAllCertificates { get; set; }
        public string SslServerName { get; set; }
        public TlsCipherSuite SslAllowedSuites { get; set; } = TlsCipherSuite.Secure;
        public TlsVersion SslAllowedVersions { get; set; } = TlsVersion.TLS12 | TlsVersion.TLS13;
        public CertificateVerifier SslServerCertificateVerifier { get; set; } = CertificateVerifier.Default;
        public CertificateRequestHandler SslClientCertificateRequestHandler { get; set; } = CertificateRequestHandler.StoreSearch;
    }

    public class FtpResponse
    {
        internal FtpResponse(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; }
        public string Description { get; }
        public string Raw => Code + " " + Description;

        public override string ToString() => Raw;
    }

    public class FtpException : Exception
    {
        public FtpException(string message, FtpExceptionStatus status, FtpResponse response = null, Exception innerException = null)
            : base(message, innerException)
        {
            Status = status;
            Response = response;
        }

        public FtpExceptionStatus Status { get; }
        public FtpResponse Response { get; }
        public string ProtocolCode => Response?.Code.ToString();
        public string ProtocolMessage => Response?.Description;
    }

    public class FtpCommandSentEventArgs : EventArgs
    {
        public string Command { get; internal set; }
    }

    public class FtpResponseReadEventArgs : EventArgs
    {
        public string Response { get; internal set; }
    }

    public class FtpStateChangedEventArgs : EventArgs
    {
        public FtpState OldState { get; internal set; }
        public FtpState NewState { get; internal set; }
    }

    public class FtpTransferProgressChangedEventArgs : EventArgs
    {
        public long BytesTransferred { get; internal set; }
        public long BytesSinceLastEvent { get; internal set; }
    }

    public class FtpListItemReceivedEventArgs : EventArgs
    {
        public Rebex.IO.FileSystemItem Item { get; internal set; }
        public string ListingType { get; internal set; }
        public string RawLine { get; internal set; }
    }

    public class FtpProblemDetectedEventArgs : EventArgs
    {
        public string Action { get; internal set; }
        public Exception Exception { get; internal set; }
        public object LocalItem { get; internal set; }
        public string LocalPath { get; internal set; }
        public string OverwriteCondition { get; internal set; }
        public string ProblemType { get; internal set; }
        public string Reaction { get; internal set; }
        public object RemoteItem { get; internal set; }
        public string RemotePath { get; internal set; }
    }

    public class SslCertificateValidationEventArgs : EventArgs
    {
        internal SslCertificateValidationEventArgs(X509Certificate certificate, string serverName)
        {
            Certificate = certificate;
            ServerName = serverName;
        }

        public X509Certificate Certificate { get; }
        public string ServerName { get; }
        internal bool Accepted { get; private set; }

        public void Accept()
        {
            Accepted = true;
        }
    }
}
