// Stand-in for Rebex (paid component, not used): the FTP/FTPS client as the publishing engines call
// it. The work is handed to FluentFTP. Connect checks that the server answers; Login opens the
// FluentFTP session with the user's credentials. FluentFTP's errors come out as FtpException with
// the status and the server's response, as the engines read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using FluentFTP;
using FluentFTP.Exceptions;
using FluentFTP.Proxy.SyncProxy;
using Rebex.IO;

namespace Rebex.Net
{
    public class Ftp : NetworkSession, IFtp
    {
        private FtpClient _client;
        private string _host;
        private int _port;
        private SslMode _sslMode;
        private bool _passive = true;
        private FtpState _state = FtpState.Disconnected;

        public event EventHandler<FtpProblemDetectedEventArgs> ProblemDetected;
        public event EventHandler<FtpCommandSentEventArgs> CommandSent;
        public event EventHandler<FtpListItemReceivedEventArgs> ListItemReceived;
        public event EventHandler<FtpResponseReadEventArgs> ResponseRead;
        public event EventHandler<FtpStateChangedEventArgs> StateChanged;
        public event EventHandler<FtpTransferProgressChangedEventArgs> TransferProgressChanged;
        public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate;

        public FtpSettings Settings { get; } = new FtpSettings();
        public FtpExtensions EnabledExtensions { get; set; }
        public int MaxUploadSpeed { get; set; }

        /// <summary>FluentFTP has no MODE Z; transfers go in stream mode whatever is set here.</summary>
        public FtpTransferMode TransferMode { get; set; }

        public FtpProxy Proxy { get; set; }
        public bool SecureTransfers { get; set; }
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public bool Passive
        {
            get { return _passive; }
            set
            {
                _passive = value;
                if (_client != null)
                    _client.Config.DataConnectionType = dataConnectionType();
            }
        }

        /// <summary>
        /// Before Login there is no FluentFTP client, so State reads Disconnected even after a
        /// successful Connect, whereas Rebex already reports Ready once Connect returns.
        /// </summary>
        public FtpState State => _client != null && _client.IsConnected ? _state : FtpState.Disconnected;

        public ConnectionState GetConnectionState() => new ConnectionState(_client != null && _client.IsConnected);

        public void Connect(string serverName, int serverPort)
        {
            Connect(serverName, serverPort, SslMode.None);
        }

        /// <summary>
        /// Only a plain TCP probe is opened here and closed again, with no FTP greeting and no TLS
        /// handshake; the real session is opened in Login, so server and TLS errors surface there,
        /// unlike Rebex, whose Connect opens the control connection and leaves Login to send the
        /// credentials.
        /// </summary>
        public void Connect(string serverName, int serverPort, SslMode security)
        {
            if (_client != null && _client.IsConnected)
                throw new FtpException("Already connected to the server.", FtpExceptionStatus.UnclassifiableError);
            try
            {
                using (var probe = new TcpClient())
                {
                    var connect = probe.BeginConnect(serverName, serverPort, null, null);
                    if (!connect.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)))
                        throw new SocketException((int)SocketError.TimedOut);
                    probe.EndConnect(connect);
                }
            }
            catch (SocketException ex)
            {
                throw new FtpException("Could not connect to '" + serverName + ":" + serverPort + "': " + ex.Message,
                    FtpExceptionStatus.CouldNotConnect, null, ex);
            }
            _host = serverName;
            _port = serverPort;
            _sslMode = security;
            Log(LogLevel.Info, "Connect", "Server " + serverName + ":" + serverPort + " answers.");
        }

        public void Login(string userName, string password)
        {
            if (_host == null)
                throw new FtpException("Not connected to the server.", FtpExceptionStatus.NotConnected);

            // SecureTransfers never changes the result: under SslMode.None its test fails, and the
            // other modes are decided before it is reached, whereas in Rebex it chooses whether
            // data connections are encrypted.
            var config = new FtpConfig
            {
                DataConnectionType = dataConnectionType(),
                EncryptionMode = _sslMode == SslMode.Implicit ? FtpEncryptionMode.Implicit
                    : _sslMode == SslMode.Explicit || SecureTransfers && _sslMode != SslMode.None ? FtpEncryptionMode.Explicit
                    : FtpEncryptionMode.None,
                ValidateAnyCertificate = Settings.SslAcceptAllCertificates || Settings.SslServerCertificateVerifier.AcceptsAll,
                SslProtocols = sslProtocols(),
                UploadRateLimit = MaxUploadSpeed > 0 ? (uint)MaxUploadSpeed : 0,
            };
            var chain = Settings.SslClientCertificateRequestHandler?.Chain;
            if (chain != null)
                foreach (var certificate in chain.Certificates)
                    config.ClientCertificates.Add(certificate);

            var credentials = new NetworkCredential(userName, password);
            _client = createClient(credentials, config);
            _client.Encoding = Encoding;
            _client.LegacyLogger = (level, message) => Log(level == FtpTraceLevel.Verbose ? LogLevel.Debug
                : level == FtpTraceLevel.Error ? LogLevel.Error : LogLevel.Info, "FTP", message);
            _client.ValidateCertificate += (control, e) =>
            {
                if (config.ValidateAnyCertificate)
                {
                    e.Accept = true;
                    return;
                }
                var args = new SslCertificateValidationEventArgs(e.Certificate, _host);
                ValidatingCertificate?.Invoke(this, args);
                e.Accept = args.Accepted || e.PolicyErrors == System.Net.Security.SslPolicyErrors.None;
            };
            call(() => _client.Connect());
            setState(FtpState.Ready);
        }

        private FtpClient createClient(NetworkCredential credentials, FtpConfig config)
        {
            var proxy = Proxy;
            var bypass = proxy != null && proxy.BypassProxyOnLocal && isLocal(_host);
            if (proxy == null || proxy.ProxyType == FtpProxyType.None || bypass)
                return new FtpClient(_host, credentials, _port, config);

            var profile = new FtpProxyProfile
            {
                ProxyHost = proxy.Host,
                ProxyPort = proxy.Port,
                ProxyCredentials = string.IsNullOrEmpty(proxy.UserName) ? null : new NetworkCredential(proxy.UserName, proxy.Password),
                FtpHost = _host,
                FtpPort = _port,
                FtpCredentials = credentials,
            };
            FtpClient client;
            switch (proxy.ProxyType)
            {
                case FtpProxyType.Socks4:
                    client = new FtpClientSocks4Proxy(profile);
                    break;
                case FtpProxyType.Socks4a:
                    client = new FtpClientSocks4aProxy(profile);
                    break;
                case FtpProxyType.Socks5:
                    client = new FtpClientSocks5Proxy(profile);
                    break;
                case FtpProxyType.HttpConnect:
                    client = new FtpClientHttp11Proxy(profile);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            client.Config = config;
            return client;
        }

        private static bool isLocal(string host)
        {
            IPAddress address;
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) ||
                   IPAddress.TryParse(host, out address) && IPAddress.IsLoopback(address);
        }

        private FtpDataConnectionType dataConnectionType()
        {
            var extended = (EnabledExtensions & FtpExtensions.ExtendedPassiveMode) != 0 || Settings.ForceExtendedDataChannelCommand;
            if (!_passive)
                return extended ? FtpDataConnectionType.EPRT : FtpDataConnectionType.PORT;
            if (Settings.IgnorePassiveModeAddress)
                return FtpDataConnectionType.PASVEX;
            return extended ? FtpDataConnectionType.EPSV : FtpDataConnectionType.PASV;
        }

        private SslProtocols sslProtocols()
        {
            var versions = Settings.SslAllowedVersions;
            var result = SslProtocols.None;
#pragma warning disable CS0618
            if ((versions & TlsVersion.SSL30) != 0) result |= SslProtocols.Ssl3;
#pragma warning restore CS0618
            if ((versions & TlsVersion.TLS10) != 0) result |= SslProtocols.Tls;
            if ((versions & TlsVersion.TLS11) != 0) result |= SslProtocols.Tls11;
            if ((versions & TlsVersion.TLS12) != 0) result |= SslProtocols.Tls12;
            if ((versions & TlsVersion.TLS13) != 0) result |= (SslProtocols)12288;
            return result;
        }

        public void Disconnect()
        {
            var client = _client;
            _client = null;
            _host = null;
            if (client == null)
                return;
            try
            {
                if (client.IsConnected)
                    client.Disconnect();
            }
            finally
            {
                client.Dispose();
                setState(FtpState.Disconnected);
            }
        }

        public string GetCurrentDirectory() => call(() => connected.GetWorkingDirectory());

        public void ChangeDirectory(string remotePath) => call(() => connected.SetWorkingDirectory(remotePath));

        public bool FileExists(string remotePath) => call(() => connected.FileExists(remotePath));

        public bool DirectoryExists(string remotePath) => call(() => connected.DirectoryExists(remotePath));

        public void CreateDirectory(string remotePath) => command("MKD " + remotePath);

        public void RemoveDirectory(string remotePath) => command("RMD " + remotePath);

        public void DeleteFile(string remotePath) => command("DELE " + remotePath);

        /// <summary>The items of the current directory.</summary>
        public FileSystemItemCollection GetList()
        {
            var result = new FileSystemItemCollection();
            foreach (var item in ListFolder(GetCurrentDirectory()))
                result.Add(item);
            return result;
        }

        /// <summary>The raw listing lines of a directory.</summary>
        public string[] GetRawList(string remotePath)
        {
            return call(() => connected.GetListing(remotePath)).Select(i => i.Input).ToArray();
        }

        public long PutFile(Stream sourceStream, string remotePath)
        {
            var start = sourceStream.CanSeek ? sourceStream.Position : 0;
            long last = 0;
            var status = call(() => connected.UploadStream(sourceStream, remotePath, FtpRemoteExists.Overwrite, false,
                progress =>
                {
                    TransferProgressChanged?.Invoke(this, new FtpTransferProgressChangedEventArgs
                    {
                        BytesTransferred = progress.TransferredBytes,
                        BytesSinceLastEvent = progress.TransferredBytes - last
                    });
                    last = progress.TransferredBytes;
                }));
            if (status == FtpStatus.Failed)
                throw new FtpException("Upload of '" + remotePath + "' failed.", FtpExceptionStatus.UnclassifiableError);
            return sourceStream.CanSeek ? sourceStream.Position - start : last;
        }

        /// <summary>Sends a raw command; the reply is logged, not checked.</summary>
        public void SendCommand(string command)
        {
            CommandSent?.Invoke(this, new FtpCommandSentEventArgs { Command = command });
            var reply = call(() => connected.Execute(command));
            ResponseRead?.Invoke(this, new FtpResponseReadEventArgs { Response = reply.Code + " " + reply.Message });
        }

        /// <summary>Sends a SITE command; a 4xx or 5xx reply throws.</summary>
        public void Site(string parameters) => command("SITE " + parameters);

        private void command(string text)
        {
            CommandSent?.Invoke(this, new FtpCommandSentEventArgs { Command = text });
            var reply = call(() => connected.Execute(text));
            ResponseRead?.Invoke(this, new FtpResponseReadEventArgs { Response = reply.Code + " " + reply.Message });
            if (!reply.Success)
                throw new FtpException(reply.Code + " " + reply.Message, FtpExceptionStatus.ProtocolError, response(reply.Code, reply.Message));
        }

        private FtpClient connected
        {
            get
            {
                if (_client == null || !_client.IsConnected)
                    throw new FtpException("Not connected to the server.", FtpExceptionStatus.NotConnected);
                return _client;
            }
        }

        private void setState(FtpState state)
        {
            var old = _state;
            _state = state;
            if (old != state)
                StateChanged?.Invoke(this, new FtpStateChangedEventArgs { OldState = old, NewState = state });
        }

        private static FtpResponse response(string code, string message)
        {
            int number;
            int.TryParse(code, out number);
            return new FtpResponse(number, message);
        }

        private void call(Action action) => call<object>(() => { action(); return null; });

        private T call<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (FtpException)
            {
                throw;
            }
            catch (Exception ex)
            {
                var mapped = map(ex);
                // Only Exception and ProblemType are filled in, and the mapped exception is thrown
                // whatever the handler does, whereas a Rebex handler can choose how the operation
                // goes on.
                ProblemDetected?.Invoke(this, new FtpProblemDetectedEventArgs { Exception = mapped, ProblemType = mapped.Status.ToString() });
                throw mapped;
            }
        }

        private static FtpException map(Exception ex)
        {
            var authentication = ex as FtpAuthenticationException;
            if (authentication != null)
                return new FtpException(ex.Message, FtpExceptionStatus.ProtocolError, response(authentication.CompletionCode, authentication.Message), ex);
            var command = ex as FtpCommandException;
            if (command != null)
                return new FtpException(ex.Message, FtpExceptionStatus.ProtocolError, response(command.CompletionCode, command.Message), ex);
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                if (inner is TimeoutException)
                    return new FtpException(ex.Message, FtpExceptionStatus.Timeout, null, ex);
                if (inner is SocketException || inner is IOException)
                    return new FtpException(ex.Message, FtpExceptionStatus.SocketClosedUnexpectedly, null, ex);
                if (inner is FtpCommandException)
                    return map(inner);
            }
            return new FtpException(ex.Message, FtpExceptionStatus.UnclassifiableError, null, ex);
        }

        // --- primitives for the tree operations of NetworkSession ---

        protected override IEnumerable<FileSystemItem> ListFolder(string remoteFolderPath)
        {
            var result = new List<FileSystemItem>();
            foreach (var entry in call(() => connected.GetListing(remoteFolderPath)))
            {
                if (entry.Name == "." || entry.Name == "..")
                    continue;
                var item = new FileSystemItem
                {
                    Name = entry.Name,
                    Path = JoinRemote(remoteFolderPath, entry.Name),
                    IsDirectory = entry.Type == FtpObjectType.Directory,
                    Length = entry.Size,
                    LastWriteTime = entry.Modified
                };
                ListItemReceived?.Invoke(this, new FtpListItemReceivedEventArgs { Item = item, ListingType = "LIST", RawLine = entry.Input });
                result.Add(item);
            }
            return result;
        }

        protected override bool IsRemoteFolder(string remotePath) => DirectoryExists(remotePath);

        protected override bool IsRemoteFile(string remotePath) => FileExists(remotePath);

        protected override void MakeRemoteFolder(string remoteFolderPath) => call(() => connected.CreateDirectory(remoteFolderPath, true));

        protected override void PutStream(Stream source, string remoteFilePath) => PutFile(source, remoteFilePath);

        protected override void GetStream(string remoteFilePath, Stream target)
        {
            if (!call(() => connected.DownloadStream(target, remoteFilePath)))
                throw new FtpException("Download of '" + remoteFilePath + "' failed.", FtpExceptionStatus.UnclassifiableError);
        }

        protected override void RemoveRemoteFile(string remoteFilePath) => DeleteFile(remoteFilePath);

        protected override void RemoveRemoteFolder(string remoteFolderPath) => RemoveDirectory(remoteFolderPath);
    }
}
