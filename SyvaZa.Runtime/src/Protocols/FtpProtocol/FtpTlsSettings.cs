/*
 * TLS options for an FTP connection, defaulting to explicit security, all cipher suites, any TLS
 * version and an empty key file path.
 */
using Rebex.Net;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
	public class FtpTlsSettings
	{
		public FtpSecurity SecurityType { get; set; } = FtpSecurity.Explicit;

		public TlsCipherSuite AllowedCipherSuite { get; set; } = TlsCipherSuite.All;

		public TlsVersion TlsVersion { get; set; } = TlsVersion.Any;

		public string KeyFilePath { get; set; } = string.Empty;

		public virtual string KeyFilePassphrase { get; set; }

		public bool IgnoreCertificateErrors { get; set; }
	}
}
