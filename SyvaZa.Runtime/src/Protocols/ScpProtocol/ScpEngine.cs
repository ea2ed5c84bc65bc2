/*
 * Publishes files to a server over SCP by wrapping one Rebex Scp client and driving its Begin/End
 * calls from the base engine's open, send-file and close hooks. Open connects and then logs in
 * with the configured server, port and credentials. Sending creates each file's remote folder and
 * then copies the file into it, and close disconnects only after a connect has completed. Each
 * step either blocks on the wait handle or, when an AsyncOperation is given, polls at the base
 * poll interval so the matching cancel check can stop the sequence between steps. Transfer
 * progress and client log lines go to Trace.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using ZetaLongPaths;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.ScpProtocol
{
    public class ScpEngine : BasePublishingEngine
    {
        #region Private Fields

        /// <summary>
        /// One client is shared by every hook, so open, send and close must run on the same engine
        /// instance, in that order.
        /// </summary>
        private readonly Rebex.Net.Scp _scp;
        /// <summary>
        /// Connected flag kept as a long so Interlocked can read and write it across threads. It is
        /// set to 1 only after EndConnect returns, reset to 0 only after EndDisconnect returns, and
        /// DoClose checks it.
        /// </summary>
        private long _isConnected;

        #endregion

        #region Constructor

        public ScpEngine()
        {
            _scp = new Rebex.Net.Scp();

            // Hooking progress and the log writer here, before any connect, means every later
            // transfer and protocol message is traced.
            _scp.TransferProgress += _scp_TransferProgress;
            _scp.LogWriter = new LogWriterHelper(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes one trace line per progress event with the running total, bytes since the last
        /// event, finished flag, state and transfer ID, and changes no engine state.
        /// </summary>
        void _scp_TransferProgress(object sender, Rebex.Net.ScpTransferProgressEventArgs e)
        {
            Trace.WriteLine(
                String.Format("[SCP] [Transfer progress] - transfered '{0}', since last event '{1}', finished '{2}', state '{3}', ID '{4}'.",
                e.BytesTransferred,
                e.BytesSinceLastEvent,
                e.Finished,
                e.State,
                e.Id));
        }

        #endregion

        #region Base Members

        /// <summary>
        /// Hides the base property with a typed view. The getter casts, so reading it throws
        /// InvalidCastException if the base holds another configuration type.
        /// </summary>
        protected new ScpConfiguration Configuration
        {
            get { return (ScpConfiguration) base.Configuration; }
            set { base.Configuration = value; }
        }

        public void Configure(ScpConfiguration configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Entry point used through the base type. The cast throws InvalidCastException for any
        /// configuration that is not an ScpConfiguration, while null passes through unchanged.
        /// </summary>
        public override void Configure(BasePublishingConfiguration configuration)
        {
            Configure((ScpConfiguration) configuration);
        }

        /// <summary>
        /// Hands out the live client, so callers share its connection state with this engine.
        /// </summary>
        protected override object DoGetImplementation()
        {
            return _scp;
        }

        private OpenResult DoOpen(OpenInformation information, AsyncOperation asyncOperation)
        {
            var result = new OpenResult();
            // The empty callback means completion is found only by polling IsCompleted or by
            // waiting on the handle below.
            var asyncResult = _scp.BeginConnect(Configuration.ServerName, Configuration.Port, delegate { }, null);

            if (asyncOperation != null)
            {
                // Sleeps one poll interval, then asks the cancel check; when it reports
                // cancellation, the method returns early with the same result object.
                while (!asyncResult.IsCompleted)
                {
                    Thread.Sleep(AsyncPollInterval);
                    if (DoOpenCheckCancel(asyncOperation, result))
                    {
                        // EndConnect still waits for the pending connect to finish and rethrows
                        // any connect error, so cancelling does not abort an attempt already in
                        // flight.
                        _scp.EndConnect(asyncResult);
                        Interlocked.Exchange(ref _isConnected, 1);
                        return result;
                    }
                }
            }
            else
                asyncResult.AsyncWaitHandle.WaitOne();

            // Throws here if connecting failed, so the connected flag below is set only after a
            // successful connect.
            _scp.EndConnect(asyncResult);
            Interlocked.Exchange(ref _isConnected, 1);

            // A second check between connect and login lets a cancel that arrives at the last
            // moment skip the login.
            if (DoOpenCheckCancel(asyncOperation, result))
                return result;

            // Login reuses the same poll-or-wait pattern. Cancelling during it leaves the
            // connected flag at 1, so DoClose will still disconnect.
            asyncResult = _scp.BeginLogin(Configuration.UserName, Configuration.Password, delegate { }, null);

            if (asyncOperation != null)
            {
                while (!asyncResult.IsCompleted)
                {
                    Thread.Sleep(AsyncPollInterval);
                    if (DoOpenCheckCancel(asyncOperation, result))
                    {
                        _scp.EndLogin(asyncResult);
                        return result;
                    }
                }
            }
            else
                asyncResult.AsyncWaitHandle.WaitOne();

            // Login errors surface from EndLogin as exceptions. The result returned carries only
            // what the cancel checks wrote into it.
            _scp.EndLogin(asyncResult);
            return result;
        }

        /// <summary>
        /// Sends files one at a time in list order: for each one the folder is created, then the
        /// file is copied. A cancel stops the loop before the next file, and files already sent
        /// stay on the server.
        /// </summary>
        private SendFileResult DoSendFile(SendFileInformation information, AsyncOperation asyncOperation)
        {
            var result = new SendFileResult();

            foreach (var singleInfo in information.Files)
            {
                if (DoSendFileCheckCancel(asyncOperation, result))
                    return result;

                // Folder creation runs before every file, even when several files share a folder.
                if (!ensureDirectoryCreatedDuringSendFile(
                    singleInfo.RemoteFolderPath,
                    asyncOperation,
                    result))
                {
                    return result;
                }

                // The target path joins the folder and the local file name with exactly one slash:
                // folder "/www/site/" or "/www/site" with local "C:\out\index.html" both give
                // "/www/site/index.html".
                var asyncResult = _scp.BeginPutFile(
                    singleInfo.LocalFilePath,
                    singleInfo.RemoteFolderPath.TrimEnd('/') + '/' + ZlpPathHelper.GetFileNameFromFilePath(singleInfo.LocalFilePath),
                    delegate { }, null);

                if (asyncOperation != null)
                {
                    while (!asyncResult.IsCompleted)
                    {
                        Thread.Sleep(AsyncPollInterval);
                        if (DoSendFileCheckCancel(asyncOperation, result))
                        {
                            // Waits for the pending upload to end and traces the value EndPutFile
                            // returns, then gives up the remaining files.
                            Trace.WriteLine(_scp.EndPutFile(asyncResult));
                            return result;
                        }
                    }
                }
                else
                    asyncResult.AsyncWaitHandle.WaitOne();

                Trace.WriteLine(_scp.EndPutFile(asyncResult));
            }

            return result;
        }

        private SendFolderResult DoSendFolder(SendFolderInformation information, AsyncOperation asyncOperation)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Returns false only when a cancel was seen while creating the folder, which tells
        /// DoSendFile to stop. Server errors come out of EndCreateDirectory as exceptions instead.
        /// </summary>
        private bool ensureDirectoryCreatedDuringSendFile(string remoteFolderPath, AsyncOperation asyncOperation, SendFileResult result)
        {
            var asyncResultCreateDirectory = _scp.BeginCreateDirectory(remoteFolderPath, delegate { }, null);

            if (asyncOperation != null)
            {
                while (!asyncResultCreateDirectory.IsCompleted)
                {
                    Thread.Sleep(AsyncPollInterval);
                    if (DoSendFileCheckCancel(asyncOperation, result))
                    {
                        _scp.EndCreateDirectory(asyncResultCreateDirectory);
                        return false;
                    }
                }
            }
            else
                asyncResultCreateDirectory.AsyncWaitHandle.WaitOne();

            _scp.EndCreateDirectory(asyncResultCreateDirectory);

            return true;
        }

        private RemoveFileResult DoRemoveFile(RemoveFileInformation information, AsyncOperation asyncOperation)
        {
            throw new NotImplementedException("File removal is not supported by the SCP protocol.");
        }

        private RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information, AsyncOperation asyncOperation)
        {
            throw new NotImplementedException("Folder removal is not supported by the SCP protocol.");
        }

        private ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information, AsyncOperation asyncOperation)
        {
            throw new NotImplementedException("Command execution is not supported by the SCP protocol.");
        }

        private CloseResult DoClose(CloseInformation information, AsyncOperation asyncOperation)
        {
            var result = new CloseResult();

            // Disconnects only when the client is not already disconnected and a connect has
            // completed, so closing after a failed or never-run open does nothing.
            if (_scp.State != Rebex.Net.ScpState.Disconnected && Interlocked.Read(ref _isConnected) == 1)
            {
                var asyncResult = _scp.BeginDisconnect(delegate { }, null);

                if (asyncOperation != null)
                {
                    while (!asyncResult.IsCompleted)
                    {
                        Thread.Sleep(AsyncPollInterval);
                        if (DoCloseCheckCancel(asyncOperation, result))
                        {
                            _scp.EndDisconnect(asyncResult);
                            return result;
                        }
                    }
                }
                else
                    asyncResult.AsyncWaitHandle.WaitOne();

                _scp.EndDisconnect(asyncResult);
                // Cleared only after EndDisconnect returns, so a cancelled or failed disconnect
                // leaves the flag at 1.
                Interlocked.Exchange(ref _isConnected, 0);
            }

            return result;
        }

        #endregion

        #region Current Base Members

        // The current base runs each job synchronously and hands no AsyncOperation, so the
        // asynchronous steps above always wait on their handle and nothing cancels them.
        private const int AsyncPollInterval = 100;

        private static bool DoOpenCheckCancel(AsyncOperation asyncOperation, OpenResult result) => false;

        private static bool DoSendFileCheckCancel(AsyncOperation asyncOperation, SendFileResult result) => false;

        private static bool DoCloseCheckCancel(AsyncOperation asyncOperation, CloseResult result) => false;

        protected override OpenResult DoOpen(OpenInformation information) => DoOpen(information, null);

        protected override SendFileResult DoSendFile(SendFileInformation information) => DoSendFile(information, null);

        protected override SendFolderResult DoSendFolder(SendFolderInformation information) => DoSendFolder(information, null);

        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information) => DoRemoveFile(information, null);

        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information) => DoRemoveFolder(information, null);

        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information) => DoExecuteCommand(information, null);

        protected override CloseResult DoClose(CloseInformation information) => DoClose(information, null);

        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            throw new NotSupportedException("Downloading is not supported by the SCP protocol.");
        }

        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            throw new NotSupportedException("Downloading is not supported by the SCP protocol.");
        }

        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            throw new NotSupportedException("Folder browsing is not supported by the SCP protocol.");
        }

        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            throw new NotSupportedException("Checking files is not supported by the SCP protocol.");
        }

        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            throw new NotSupportedException("Chmod is not supported by the SCP protocol.");
        }

        #endregion

        #region LogWriterHelper

        /// <summary>
        /// Adapter that routes every Rebex log call to Trace with the SCP prefix.
        /// </summary>
        private class LogWriterHelper : Rebex.ILogWriter
        {
            private readonly ScpEngine _owner;

            public LogWriterHelper(ScpEngine owner)
            {
                _owner = owner;
                // Starts at Debug; the public setter lets this be changed after construction.
                Level = Rebex.LogLevel.Debug;
            }

            public void Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message)
            {
                Trace.WriteLine(
                    String.Format("[SCP] [Log write] - level '{0}', object type '{1}', object ID '{2}', area '{3}', message '{4}'.",
                    level, objectType, objectId, area, message));
            }

            /// <summary>
            /// Overload for messages that come with a data buffer. It formats the buffer together
            /// with its offset and length into the same trace line.
            /// </summary>
            public void Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
            {
                Trace.WriteLine(
                    String.Format("[SCP] [Log write] - level '{0}', object type '{1}', object ID '{2}', area '{3}', message '{4}', buffer '{5}', offset '{6}', length '{7}'.",
                    level, objectType, objectId, area, message, buffer, offset, length));
            }

            public Rebex.LogLevel Level
            {
                get;
                set;
            }
        } 

        #endregion
    }
}
