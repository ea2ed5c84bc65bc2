// Stand-in for Rebex (paid component, not used): the SFTP client as the publishing engine calls it,
// with its settings, event arguments, proxy, private key and exception. The work is handed to
// SSH.NET. Connect checks that the server answers; Login opens the SSH.NET session (password
// and keyboard-interactive, or a private key) within the session time limit, SSH.NET's own Timeout,
// which its blocking reads do not keep under mono; Disconnect stops a login that still waits. SSH.NET's
// errors come out as SftpException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Rebex.Net
{
    public enum SftpState
    {
        Disconnected,
        /// <summary>Connected to the server, not logged in yet.</summary>
        Connected,
        Ready
    }

    public enum SftpExceptionStatus
    {
        CouldNotConnect,
        ProtocolError,
        NotConnected,
        ConnectionClosed,
        OperationFailure,
        Timeout
    }

    public enum SshHostKeyAlgorithm
    {
        None,
        RSA,
        DSS
    }

    [Flags]
    public enum SftpPermissions
    {
        None = 0
    }

    public enum ProxyType
    {
        None,
        Socks4,
        Socks4a,
        Socks5,
        HttpConnect
    }

    public enum ProxyAuthentication
    {
        Basic,
        Ntlm
    }

    public class Proxy
    {
        public ProxyType ProxyType { get; set; }
        public string Host { get; set; }
        public int Port { get; set; } = 1080;
        public bool BypassProxyOnLocal { get; set; }
        public ProxyAuthentication AuthenticationMethod { get; set; }
        public NetworkCredential Credentials { get; set; }
    }

    public class SshParameters
    {
        public SshHostKeyAlgorithm PreferredHostKeyAlgorithm { get; set; }
    }

    public class SftpSettings
    {
        /// <summary>SSH.NET speaks SFTP version 3 only, so this holds by itself.</summary>
        public bool DisableSftp4 { get; set; }
        public bool EnableMissingCreateTimeWorkaround { get; set; }
        public SshParameters SshParameters { get; } = new SshParameters();
    }

    public class SftpAttributes
    {
        public DateTime? Modified { get; set; }
        public SftpPermissions? Permissions { get; set; }
    }

    public class SshPrivateKey
    {
        public SshPrivateKey(byte[] data, string password)
            : this(new MemoryStream(data), password)
        {
        }

        public SshPrivateKey(Stream input, string password)
        {
            KeyFile = string.IsNullOrEmpty(password) ? new PrivateKeyFile(input) : new PrivateKeyFile(input, password);
        }

        public SshPrivateKey(string path, string password)
        {
            KeyFile = string.IsNullOrEmpty(password) ? new PrivateKeyFile(path) : new PrivateKeyFile(path, password);
        }

        internal PrivateKeyFile KeyFile { get; }
    }

    public class SftpException : Exception
    {
        public SftpException(string message, SftpExceptionStatus status, Exception innerException = null)
            : base(message, innerException)
        {
            Status = status;
        }

        public SftpExceptionStatus Status { get; }
    }

    public class SshMessageEventArgs : EventArgs
    {
        public string Message { get; internal set; }
    }

    public class SshFingerprintEventArgs : EventArgs
    {
        public bool Accept { get; set; }
        public string Fingerprint { get; internal set; }
    }

    public class SshAuthenticationRequestItem
    {
        public bool IsSecret { get; internal set; }
        public string Prompt { get; internal set; }
        public string Response { get; set; }
    }

    public class SshAuthenticationRequestEventArgs : EventArgs
    {
        public string Name { get; internal set; }
        public string Instructions { get; internal set; }
        public IList<SshAuthenticationRequestItem> Items { get; internal set; }
    }

    public class SftpCommandSentEventArgs : EventArgs
    {
        public string Command { get; internal set; }
    }

    public class SftpResponseReadEventArgs : EventArgs
    {
        public string Response { get; internal set; }
    }

    public class SftpStateChangedEventArgs : EventArgs
    {
        public SftpState OldState { get; internal set; }
        public SftpState NewState { get; internal set; }
    }

    public class SftpTransferProgressChangedEventArgs : EventArgs
    {
        public long BytesTransferred { get; internal set; }
        public long BytesSinceLastEvent { get; internal set; }
        public int ProgressPercentage { get; internal set; }
        public string TransferState { get; internal set; }
    }

    public class SftpListItemReceivedEventArgs : EventArgs
    {
        public FileSystemItem Item { get; internal set; }
        public string RawLine { get; internal set; }
    }

    public class SftpTraversingEventArgs : EventArgs
    {
        public int FilesTotal { get; internal set; }
        public string TraversingState { get; internal set; }
        public FileSystemItem Item { get; internal set; }
    }

    public class SftpDeleteProgressChangedEventArgs : DeleteProgressChangedEventArgs
    {
    }

    public class SftpProblemDetectedEventArgs : ProblemDetectedEventArgs
    {
    }

    public class Sftp : NetworkSession, IFtp
    {
        private SftpClient _client;
        private string _host;
        private int _port;
        private volatile ManualResetEvent _stopLogin;

        public event EventHandler<SshMessageEventArgs> BannerReceived;
        public event EventHandler<SftpCommandSentEventArgs> CommandSent;
        public event EventHandler<SshFingerprintEventArgs> FingerprintCheck;
        public event EventHandler<SftpListItemReceivedEventArgs> ListItemReceived;
        public event EventHandler<SftpResponseReadEventArgs> ResponseRead;
        public event EventHandler<SftpStateChangedEventArgs> StateChanged;
        public event EventHandler<SftpTransferProgressChangedEventArgs> TransferProgressChanged;
        public event EventHandler<SftpTraversingEventArgs> Traversing;
        public event EventHandler<SftpDeleteProgressChangedEventArgs> DeleteProgressChanged;
        public event EventHandler<SftpProblemDetectedEventArgs> ProblemDetected;
        public event EventHandler<SshAuthenticationRequestEventArgs> AuthenticationRequest;

        public SftpSettings Settings { get; } = new SftpSettings();
        public Proxy Proxy { get; set; }

        /// <summary>SSH.NET sends file names as UTF-8.</summary>
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public SftpState State => _client != null && _client.IsConnected ? SftpState.Ready
            : _host != null ? SftpState.Connected : SftpState.Disconnected;

        public ConnectionState GetConnectionState() => new ConnectionState(_client != null && _client.IsConnected);

        public void Connect(string serverName, int serverPort)
        {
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
                throw new SftpException("Could not connect to '" + serverName + ":" + serverPort + "': " + ex.Message,
                    SftpExceptionStatus.CouldNotConnect, ex);
            }
            _host = serverName;
            _port = serverPort;
            Log(LogLevel.Info, "Connect", "Server " + serverName + ":" + serverPort + " answers.");
        }

        public void Login(string userName, string password)
        {
            var keyboard = new KeyboardInteractiveAuthenticationMethod(userName);
            keyboard.AuthenticationPrompt += (sender, e) =>
            {
                var args = new SshAuthenticationRequestEventArgs
                {
                    Name = userName,
                    Instructions = e.Instruction,
                    Items = e.Prompts.Select(p => new SshAuthenticationRequestItem { IsSecret = !p.IsEchoed, Prompt = p.Request }).ToList()
                };
                AuthenticationRequest?.Invoke(this, args);
                for (var i = 0; i < e.Prompts.Count; i++)
                    e.Prompts[i].Response = args.Items[i].Response ?? string.Empty;
            };
            login(userName, new PasswordAuthenticationMethod(userName, password ?? string.Empty), keyboard);
        }

        public void Login(string userName, SshPrivateKey privateKey)
        {
            login(userName, new PrivateKeyAuthenticationMethod(userName, privateKey.KeyFile));
        }

        private void login(string userName, params AuthenticationMethod[] methods)
        {
            var stop = new ManualResetEvent(false);
            _stopLogin = stop;
            if (_host == null)
                throw new SftpException("Not connected to the server.", SftpExceptionStatus.NotConnected);

            ConnectionInfo info;
            var proxy = Proxy;
            IPAddress address;
            var local = string.Equals(_host, "localhost", StringComparison.OrdinalIgnoreCase) ||
                        IPAddress.TryParse(_host, out address) && IPAddress.IsLoopback(address);
            if (proxy == null || proxy.ProxyType == ProxyType.None || proxy.BypassProxyOnLocal && local)
            {
                info = new ConnectionInfo(_host, _port, userName, methods);
            }
            else
            {
                var type = proxy.ProxyType == ProxyType.Socks5 ? ProxyTypes.Socks5
                    : proxy.ProxyType == ProxyType.HttpConnect ? ProxyTypes.Http
                    : ProxyTypes.Socks4;
                info = new ConnectionInfo(_host, _port, userName, type, proxy.Host, proxy.Port,
                    proxy.Credentials?.UserName, proxy.Credentials?.Password, methods);
            }
            preferHostKeyAlgorithm(info);

            var client = new SftpClient(info);
            client.HostKeyReceived += (sender, e) =>
            {
                var args = new SshFingerprintEventArgs { Fingerprint = e.FingerPrintSHA256, Accept = FingerprintCheck == null };
                FingerprintCheck?.Invoke(this, args);
                e.CanTrust = args.Accept;
            };
            info.AuthenticationBanner += (sender, e) => BannerReceived?.Invoke(this, new SshMessageEventArgs { Message = e.BannerMessage });
            // SSH.NET's read of the server's greeting outlasts its Timeout under mono (a server of
            // another kind, such as FTP, never sends one), so the login waits here for its end, its
            // time limit or Disconnect; a connect left behind ends when the server closes it.
            var connecting = Task.Factory.StartNew(client.Connect, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            var ended = WaitHandle.WaitAny(new[] { ((IAsyncResult)connecting).AsyncWaitHandle, stop }, info.Timeout);
            _stopLogin = null;
            if (ended != 0)
            {
                connecting.ContinueWith(t => client.Dispose());
                if (ended == WaitHandle.WaitTimeout)
                    throw new SftpException("Timeout exceeded: the server '" + info.Host + ":" + info.Port + "' did not open an SSH session within " +
                        info.Timeout.TotalSeconds + " seconds.", SftpExceptionStatus.Timeout);
                throw new SftpException("The connection was closed while logging in.", SftpExceptionStatus.ConnectionClosed);
            }
            try
            {
                connecting.GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                client.Dispose();
                throw map(ex);
            }
            _client = client;
            StateChanged?.Invoke(this, new SftpStateChangedEventArgs { OldState = SftpState.Disconnected, NewState = SftpState.Ready });
        }

        private void preferHostKeyAlgorithm(ConnectionInfo info)
        {
            string prefix;
            switch (Settings.SshParameters.PreferredHostKeyAlgorithm)
            {
                case SshHostKeyAlgorithm.RSA:
                    prefix = "rsa-sha2";
                    break;
                case SshHostKeyAlgorithm.DSS:
                    prefix = "ssh-dss";
                    break;
                default:
                    return;
            }
            var all = info.HostKeyAlgorithms.ToList();
            info.HostKeyAlgorithms.Clear();
            foreach (var pair in all.Where(p => p.Key.StartsWith(prefix)).Concat(all.Where(p => !p.Key.StartsWith(prefix))))
                info.HostKeyAlgorithms.Add(pair.Key, pair.Value);
        }

        public void Disconnect()
        {
            var client = _client;
            _client = null;
            _host = null;
            _stopLogin?.Set();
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
                StateChanged?.Invoke(this, new SftpStateChangedEventArgs { OldState = SftpState.Ready, NewState = SftpState.Disconnected });
            }
        }

        public string GetCurrentDirectory() => call(() => connected.WorkingDirectory);

        public void ChangeDirectory(string remotePath) => call(() => connected.ChangeDirectory(remotePath));

        public bool FileExists(string remotePath) => call(() => connected.Exists(remotePath) && !connected.GetAttributes(remotePath).IsDirectory);

        public bool DirectoryExists(string remotePath) => call(() => connected.Exists(remotePath) && connected.GetAttributes(remotePath).IsDirectory);

        public void CreateDirectory(string remotePath) => call(() => connected.CreateDirectory(remotePath));

        public void DeleteFile(string remotePath) => call(() => connected.DeleteFile(remotePath));

        /// <summary>The names in a directory, one line each.</summary>
        public string[] GetRawList(string remotePath)
        {
            return ListFolder(remotePath).Select(i => i.Name).ToArray();
        }

        public long PutFile(Stream sourceStream, string remotePath)
        {
            CommandSent?.Invoke(this, new SftpCommandSentEventArgs { Command = "PUT " + remotePath });
            ulong last = 0;
            var total = sourceStream.CanSeek ? sourceStream.Length : 0;
            call(() => connected.UploadFile(sourceStream, remotePath, true, done =>
            {
                TransferProgressChanged?.Invoke(this, new SftpTransferProgressChangedEventArgs
                {
                    BytesTransferred = (long)done,
                    BytesSinceLastEvent = (long)(done - last),
                    ProgressPercentage = total > 0 ? (int)((long)done * 100 / total) : 0,
                    TransferState = "Sending"
                });
                last = done;
            }));
            return (long)last;
        }

        public void SetAttributes(string remotePath, SftpAttributes attributes)
        {
            call(() =>
            {
                if (attributes.Permissions.HasValue)
                    connected.ChangePermissions(remotePath, short.Parse(Convert.ToString((int)attributes.Permissions.Value & 0xFFF, 8)));
                if (attributes.Modified.HasValue)
                    connected.SetLastWriteTime(remotePath, attributes.Modified.Value);
            });
        }

        private SftpClient connected
        {
            get
            {
                if (_client == null || !_client.IsConnected)
                    throw new SftpException("Not connected to the server.", SftpExceptionStatus.NotConnected);
                return _client;
            }
        }

        private void call(Action action) => call<object>(() => { action(); return null; });

        private T call<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (SftpException)
            {
                throw;
            }
            catch (Exception ex)
            {
                var mapped = map(ex);
                ProblemDetected?.Invoke(this, new SftpProblemDetectedEventArgs { Exception = mapped, ProblemType = mapped.Status.ToString() });
                throw mapped;
            }
        }

        private static SftpException map(Exception ex)
        {
            if (ex is SftpException)
                return (SftpException)ex;
            if (ex is SshAuthenticationException || ex is SshException && !(ex is SshConnectionException))
                return new SftpException(ex.Message, SftpExceptionStatus.ProtocolError, ex);
            if (ex is SocketException || ex is IOException || ex is SshConnectionException)
                return new SftpException(ex.Message, SftpExceptionStatus.ConnectionClosed, ex);
            return new SftpException(ex.Message, SftpExceptionStatus.OperationFailure, ex);
        }

        // --- primitives for the tree operations of NetworkSession ---

        protected override IEnumerable<FileSystemItem> ListFolder(string remoteFolderPath)
        {
            var result = new List<FileSystemItem>();
            // An empty path is the login folder, as for FTP; SSH.NET names it ".".
            foreach (var entry in call(() => connected.ListDirectory(remoteFolderPath.Length == 0 ? "." : remoteFolderPath).ToList()))
            {
                if (entry.Name == "." || entry.Name == "..")
                    continue;
                var item = new FileSystemItem
                {
                    Name = entry.Name,
                    Path = JoinRemote(remoteFolderPath, entry.Name),
                    IsDirectory = entry.IsDirectory,
                    Length = entry.Length,
                    LastWriteTime = entry.LastWriteTime
                };
                ListItemReceived?.Invoke(this, new SftpListItemReceivedEventArgs { Item = item, RawLine = entry.ToString() });
                result.Add(item);
            }
            return result;
        }

        protected override bool IsRemoteFolder(string remotePath) => DirectoryExists(remotePath.Length == 0 ? "." : remotePath);

        protected override bool IsRemoteFile(string remotePath) => FileExists(remotePath);

        protected override void MakeRemoteFolder(string remoteFolderPath)
        {
            var partial = remoteFolderPath.StartsWith("/") ? "/" : string.Empty;
            foreach (var part in remoteFolderPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                partial = partial.Length == 0 || partial.EndsWith("/") ? partial + part : partial + "/" + part;
                if (!DirectoryExists(partial))
                    CreateDirectory(partial);
            }
        }

        protected override void PutStream(Stream source, string remoteFilePath) => PutFile(source, remoteFilePath);

        /// <summary>Reads the file in plain sequence (SSH.NET's DownloadFile reads ahead on pool threads, slow to start under mono).</summary>
        protected override void GetStream(string remoteFilePath, Stream target)
        {
            call(() =>
            {
                using (var source = connected.OpenRead(remoteFilePath))
                    source.CopyTo(target);
            });
        }

        protected override void RemoveRemoteFile(string remoteFilePath)
        {
            DeleteFile(remoteFilePath);
            DeleteProgressChanged?.Invoke(this, new SftpDeleteProgressChangedEventArgs());
        }

        protected override void RemoveRemoteFolder(string remoteFolderPath) => call(() => connected.DeleteDirectory(remoteFolderPath));
    }
}
