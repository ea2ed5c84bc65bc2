// Stand-in for Rebex (paid component, not used): the SCP client as the SCP publishing engine calls
// it, with Begin/End pairs for connect, login, put file, create directory and disconnect. The work
// is handed to SSH.NET: ScpClient copies the files, an SSH command ("mkdir -p") creates folders.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using Renci.SshNet;

namespace Rebex.Net
{
    public enum ScpState
    {
        Disconnected,
        Connected,
        Ready
    }

    public class ScpException : Exception
    {
        public ScpException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class ScpTransferProgressEventArgs : EventArgs
    {
        public long BytesTransferred { get; internal set; }
        public long BytesSinceLastEvent { get; internal set; }
        public bool Finished { get; internal set; }
        public ScpState State { get; internal set; }
        public int Id { get; internal set; }
    }

    public class Scp
    {
        private string _host;
        private int _port;
        private ScpClient _scp;
        private SshClient _ssh;
        private int _transferId;

        public event EventHandler<ScpTransferProgressEventArgs> TransferProgress;

        public ILogWriter LogWriter { get; set; }

        public ScpState State => _scp != null && _scp.IsConnected ? ScpState.Ready
            : _host != null ? ScpState.Connected : ScpState.Disconnected;

        private void log(string message)
        {
            LogWriter?.Write(LogLevel.Info, GetType(), GetHashCode(), "SCP", message);
        }

        private static IAsyncResult begin(Action action, AsyncCallback callback, object state)
        {
            return begin<object>(() => { action(); return null; }, callback, state);
        }

        private static IAsyncResult begin<T>(Func<T> func, AsyncCallback callback, object state)
        {
            var source = new TaskCompletionSource<T>(state);
            Task.Run(() =>
            {
                try
                {
                    source.SetResult(func());
                }
                catch (Exception ex)
                {
                    source.SetException(ex);
                }
                callback?.Invoke(source.Task);
            });
            return source.Task;
        }

        private static T end<T>(IAsyncResult asyncResult)
        {
            return ((Task<T>)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>Checks that the server answers.</summary>
        public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            return begin(() =>
            {
                try
                {
                    using (var probe = new TcpClient())
                        probe.Connect(serverName, serverPort);
                }
                catch (SocketException ex)
                {
                    throw new ScpException("Could not connect to '" + serverName + ":" + serverPort + "': " + ex.Message, ex);
                }
                _host = serverName;
                _port = serverPort;
                log("Server " + serverName + ":" + serverPort + " answers.");
            }, callback, state);
        }

        public void EndConnect(IAsyncResult asyncResult) => end<object>(asyncResult);

        /// <summary>Opens the SCP and the SSH command session with the password.</summary>
        public IAsyncResult BeginLogin(string userName, string password, AsyncCallback callback, object state)
        {
            return begin(() =>
            {
                if (_host == null)
                    throw new ScpException("Not connected to the server.", null);
                var scp = new ScpClient(_host, _port, userName, password ?? string.Empty);
                var ssh = new SshClient(_host, _port, userName, password ?? string.Empty);
                try
                {
                    scp.Connect();
                    ssh.Connect();
                }
                catch (Exception ex)
                {
                    scp.Dispose();
                    ssh.Dispose();
                    throw new ScpException(ex.Message, ex);
                }
                scp.Uploading += (sender, e) => TransferProgress?.Invoke(this, new ScpTransferProgressEventArgs
                {
                    BytesTransferred = e.Uploaded,
                    Finished = e.Uploaded == e.Size,
                    State = ScpState.Ready,
                    Id = _transferId
                });
                _scp = scp;
                _ssh = ssh;
                log("Logged in as " + userName + ".");
            }, callback, state);
        }

        public void EndLogin(IAsyncResult asyncResult) => end<object>(asyncResult);

        /// <summary>Copies a local file to a remote file path; ends with the number of bytes sent.</summary>
        public IAsyncResult BeginPutFile(string localPath, string remotePath, AsyncCallback callback, object state)
        {
            return begin(() =>
            {
                _transferId++;
                using (var stream = File.OpenRead(localPath))
                {
                    try
                    {
                        connected.Upload(stream, remotePath);
                    }
                    catch (Exception ex)
                    {
                        throw new ScpException(ex.Message, ex);
                    }
                    log("Sent '" + localPath + "' to '" + remotePath + "'.");
                    return stream.Length;
                }
            }, callback, state);
        }

        public long EndPutFile(IAsyncResult asyncResult) => end<long>(asyncResult);

        /// <summary>Creates a remote folder with its parents; an existing folder is no error.</summary>
        public IAsyncResult BeginCreateDirectory(string remotePath, AsyncCallback callback, object state)
        {
            return begin(() =>
            {
                var command = _ssh.RunCommand("mkdir -p '" + remotePath.Replace("'", "'\\''") + "'");
                if (command.ExitStatus != 0)
                    throw new ScpException("Could not create '" + remotePath + "': " + command.Error, null);
            }, callback, state);
        }

        public void EndCreateDirectory(IAsyncResult asyncResult) => end<object>(asyncResult);

        public IAsyncResult BeginDisconnect(AsyncCallback callback, object state)
        {
            return begin(() =>
            {
                _scp?.Dispose();
                _ssh?.Dispose();
                _scp = null;
                _ssh = null;
                _host = null;
            }, callback, state);
        }

        public void EndDisconnect(IAsyncResult asyncResult) => end<object>(asyncResult);

        private ScpClient connected
        {
            get
            {
                if (_scp == null || !_scp.IsConnected)
                    throw new ScpException("Not connected to the server.", null);
                return _scp;
            }
        }
    }
}
