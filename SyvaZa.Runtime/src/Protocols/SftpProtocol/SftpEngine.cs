/*
 * Connects a Rebex Sftp client to the publishing-engine base class: it uploads files and folders,
 * downloads, lists child folders, deletes, sets permissions and checks existence on an SSH
 * file-transfer server. Configure must run before DoOpen, because DoOpen reads host, port,
 * credentials and host key preference from the stored configuration and then records the server's
 * initial working directory. Most remote operations go through guardFtpCall. It retries a failing
 * call up to three more times, pausing half a second each time, and reopens the session when the
 * client reports it is no longer connected. Remote folders that are known to exist are cached in a
 * list shared by the upload and folder-removal paths. Library events are written to Trace when
 * logging is enabled, and upload start, progress and end are reported to the event sink.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Rebex.IO;
using Rebex.Net;
using SyvaZa.Runtime.Helper;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.FtpProtocol;
using ZetaLongPaths;
using DeleteProgressChangedEventArgs = Rebex.IO.DeleteProgressChangedEventArgs;
using ProblemDetectedEventArgs = Rebex.IO.ProblemDetectedEventArgs;

namespace SyvaZa.Runtime.Protocols.SftpProtocol
{
    public class SftpEngine : BasePublishingEngine
    {
        #region Fields

        /// <summary>
        /// Remote folder paths found or created during this engine's lifetime. Entries are compared
        /// as exact strings, so "/a/b" and "/a/b/" are separate entries. DoRemoveFolder is the only
        /// place that removes entries.
        /// </summary>
        private readonly List<string> _ensuredExistingPaths;
        private readonly Sftp _sftp;
        /// <summary>
        /// The directory the server put the session in right after login. changeToStartDirectory
        /// returns here so that relative paths in existence checks resolve the same way every time.
        /// </summary>
        private string _initialCurrentDirectory;
        /// <summary>
        /// Set to 1 once Connect succeeds in DoOpen and back to 0 when DoClose disconnects. It is a
        /// long so that Interlocked can read and write it atomically.
        /// </summary>
        private long _isConnected;

        #endregion

        #region Constructors

        public SftpEngine(IPublishingEventSink eventSink)
        {
            Sink = eventSink;

            _sftp = new Sftp();
            FtpEngine.CheckSetEncoding(_sftp);
            _ensuredExistingPaths = new List<string>();

            // Handlers are attached once for the engine's lifetime. Most of them only write to
            // Trace when LoggingEnabled is set. The fingerprint check always logs, and transfer
            // progress always notifies the sink.
            _sftp.BannerReceived += sftpBannerReceived;
            _sftp.CommandSent += sftpCommandSent;
            _sftp.FingerprintCheck += sftpFingerprintCheck;
            _sftp.ListItemReceived += sftpListItemReceived;
            _sftp.ResponseRead += sftpResponseRead;
            _sftp.StateChanged += sftpStateChanged;
            _sftp.TransferProgressChanged += sftpTransferProgress;
            _sftp.Traversing += sftpTraversing;
            _sftp.DeleteProgressChanged += sftpDeleteProgressChanged;
            _sftp.ProblemDetected += sftpProblemDetected;
            _sftp.LogWriter = CheckSetLogWriter(new FtpLogWriter(this));
        }

        /// <summary>
        /// Typed view of the base configuration. The getter casts, so it relies on Configure having
        /// stored an SftpConfiguration.
        /// </summary>
        protected SftpConfiguration Configuration
        {
            get { return (SftpConfiguration) base.Configuration; }
            set { base.Configuration = value; }
        }

        #endregion

        #region Callbacks

        private void sftpFingerprintCheck(object sender, SshFingerprintEventArgs e)
        {
            // Every host key is accepted without being compared to anything, so the trace line
            // below always reports accept 'True'.
            e.Accept = true;
            Trace.WriteLine(string.Format("[SFTP] [Fingerprint check] - accept '{0}', fingerprint '{1}'.", e.Accept, e.Fingerprint));
        }

        private void sftpBannerReceived(object sender, SshMessageEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine("[SFTP] [Banner received] - message '" + e.Message + "'.");
        }

        private void sftpTransferProgress(object sender, SftpTransferProgressChangedEventArgs e)
        {
            // The sink is notified on every progress event, even with logging off; only the trace
            // output is gated.
            Sink?.OnUploadProgress(this, EventArgs.Empty);
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [Transfer progress] - transfered '{0}', since last event '{1}', progress percentage '{2}', state '{3}'.",
                e.BytesTransferred, e.BytesSinceLastEvent, e.ProgressPercentage, e.TransferState));
        }

        private void sftpStateChanged(object sender, SftpStateChangedEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [State changed] - old state '{0}', new state '{1}'.", e.OldState, e.NewState));
        }

        private void sftpResponseRead(object sender, SftpResponseReadEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine("[SFTP] [Response read] - response '" + e.Response + "'.");
        }

        private void sftpListItemReceived(object sender, SftpListItemReceivedEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [List item received] - item '{0}', raw line '{1}'.", e.Item, e.RawLine));
        }

        private void sftpCommandSent(object sender, SftpCommandSentEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine("[SFTP] [Command sent] - command '" + e.Command + "'.");
        }

        private void sftpDeleteProgressChanged(object sender, SftpDeleteProgressChangedEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [Delete progress changed] - files deleted '{0}', files processed '{1}', files total '{2}'.",
                e.FilesDeleted, e.FilesProcessed, e.FilesTotal));
        }

        private void sftpTraversing(object sender, SftpTraversingEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [Traversing] - files total '{0}', traversing state '{1}', current item '{2}'.",
                e.FilesTotal, e.TraversingState, e.Item?.Name));
        }

        private void sftpProblemDetected(object sender, SftpProblemDetectedEventArgs e)
        {
            if (!LoggingEnabled) return;
            Trace.WriteLine(string.Format("[SFTP] [Batch transfer problem detected] - exception '{0}', action '{1}', local path '{2}', new name '{3}', problem type '{4}', remote path '{5}', user state '{6}'.",
                e.Exception?.Message, e.Action, e.LocalPath, e.NewName, e.ProblemType, e.RemotePath, e.UserState));
        }

        #endregion

        #region Implementation of BasePublishingEngine

        /// <summary>
        /// Copies proxy, port and SSH protocol options into the client and then stores the
        /// configuration for DoOpen. The passed object itself is modified: a port of 0 becomes 22,
        /// and the caller sees that change.
        /// </summary>
        public void Configure(SftpConfiguration configuration)
        {
            // A null proxy leaves whatever proxy the client already had.
            if (configuration.Proxy != null)
                _sftp.Proxy = configuration.Proxy.RebexSftpProxy;
            if (configuration.Port == 0)
            {
                configuration.Port = 22;
                Trace.WriteLine("[SFTP] Setting Port from 0 to 22.");
            }

            _sftp.Settings.DisableSftp4 = configuration.DisableSftp4;
            // This setting is only ever switched on here. A later Configure with the flag false
            // leaves the client setting as it was.
            if (configuration.EnableRedundantCreateTimeWorkaround)
            {
                _sftp.Settings.EnableMissingCreateTimeWorkaround = true;
            }
            Configuration = configuration;
        }
        /// <summary>
        /// Casts, so passing any other configuration type throws InvalidCastException.
        /// </summary>
        public override void Configure(BasePublishingConfiguration configuration)
        {
            Configure((SftpConfiguration) configuration);
        }

        protected override object DoGetImplementation()
        {
            return _sftp;
        }

        protected override OpenResult DoOpen(OpenInformation information)
        {
            var result = new OpenResult();

            // Removing before adding keeps exactly one subscription, because checkReopenConnection
            // calls Open again on the same client after a dropped connection.
            _sftp.AuthenticationRequest -= sftpAuthenticationRequest;
            _sftp.AuthenticationRequest += sftpAuthenticationRequest;
            // Runs before Connect so that the preferred host key algorithm is already set when the
            // SSH handshake takes place.
            fillSshParameters();
            _sftp.Connect(Configuration.ServerName, Configuration.Port);
            // The flag is set before Login, so a failed login still leaves it at 1 and DoClose
            // will still disconnect the transport.
            Interlocked.Exchange(ref _isConnected, 1);
            // When a private key is configured, key authentication is used and the password is not
            // passed to Login. The password can still answer a keyboard-interactive prompt through
            // sftpAuthenticationRequest.
            if (Configuration.SshPrivateKey == null)
            {
                _sftp.Login(Configuration.UserName, Configuration.Password);
            }
            else
            {
                _sftp.Login(Configuration.UserName, Configuration.SshPrivateKey.PrivateKey);
            }

            guardFtpCall(() =>
            {
                _initialCurrentDirectory = _sftp.GetCurrentDirectory();
            });

            return result;
        }

        private void fillSshParameters()
        {
            // Configuration.SftpSshSettings must be non-null here. Default leaves the client's
            // existing preference unchanged, and an undefined enum value throws.
            switch (Configuration.SftpSshSettings.DefaultHostKeyAlgorithm)
            {
            case DefaultHostKeyAlgorithm.Rsa:
                _sftp.Settings.SshParameters.PreferredHostKeyAlgorithm = SshHostKeyAlgorithm.RSA;
                break;
            case DefaultHostKeyAlgorithm.Dss:
                _sftp.Settings.SshParameters.PreferredHostKeyAlgorithm = SshHostKeyAlgorithm.DSS;
                break;
            case DefaultHostKeyAlgorithm.Default:
                break;
            default:
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Handles keyboard-interactive authentication. It logs the name, instructions and every
        /// prompt, but not any response. Only the first prompt is answered with the configured
        /// password, and only when it is marked secret or its prompt contains "password" in any
        /// case. For example, "Password:" lowercases to "password:" and is filled in. Any further
        /// prompts are left unanswered.
        /// </summary>
        private void sftpAuthenticationRequest(object sender, SshAuthenticationRequestEventArgs e)
        {
            LogToSink("Received SFTP authentication request. Dumping values:", "Connect", LoggingLevel.Info, LoggingEventArgs.DirectionType.Informative);
            LogToSink(string.Format("Name = '{0}', instructions = '{1}', {2} items.", e.Name, e.Instructions, e.Items?.Count ?? 0), "Connect", LoggingLevel.Info, LoggingEventArgs.DirectionType.Informative);
            if (e.Items != null)
                for (var i = 0; i < e.Items.Count; i++)
                {
                    LogToSink(string.Format("Item {0} of {1}: Is secret = {2}, prompt = '{3}'.",
                        i + 1, e.Items.Count, e.Items[i].IsSecret, e.Items[i].Prompt), "Connect", LoggingLevel.Info, LoggingEventArgs.DirectionType.Informative);
                }
            if (e.Items != null && e.Items.Count > 0)
            {
                if (e.Items[0].IsSecret || (e.Items[0].Prompt ?? string.Empty).ToLowerInvariant().Contains("password".ToLowerInvariant()))
                {
                    e.Items[0].Response = Configuration.Password;
                }
            }
        }

        /// <summary>
        /// Uploads files one at a time, in order. Each file runs inside guardFtpCall, so a failed
        /// attempt repeats the whole step, including the folder check and the start-upload event.
        /// If a file still fails after the retries, SendFileException carries the local paths
        /// already uploaded before it, and the rest of the list is not attempted.
        /// </summary>
        protected override SendFileResult DoSendFile(SendFileInformation information)
        {
            var result = new SendFileResult();
            var alreadySentFiles = new List<string>();

            foreach(var file in information.Files)
            {
                try
                {
                    guardFtpCall(() =>
                    {
                        // Creates any missing remote folders, ancestors included. The file is
                        // skipped when this reports false.
                        if (!ensureDirectoryCreatedDuringSendFile(file.RemoteFolderPath, true))
                        {
                            return;
                        }
                        // Trailing slashes are trimmed so that exactly one separator remains:
                        // folder "/www/" and local file "C:\x\a.txt" give "/www/a.txt".
                        var remoteFilePath = file.RemoteFolderPath.TrimEnd('/') + "/" + ZlpPathHelper.GetFileNameFromFilePath(file.LocalFilePath);
                        Sink?.OnStartUpload(this, EventArgs.Empty);
                        // The measured duration covers opening the local file and the PutFile
                        // call.
                        var transferStart = DateTime.Now;
                        // The handle is opened through ZetaLongPaths so that local paths longer
                        // than the classic Windows limit still open. Access is read-only, and
                        // other processes may read the file at the same time.
                        using (var fileStream = new FileStream(ZlpIOHelper.CreateFileHandle(file.LocalFilePath, ZetaLongPaths.Native.CreationDisposition.OpenExisting, ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read, false), FileAccess.Read))
                        {
                            _sftp.PutFile(fileStream, remoteFilePath);
                        }
                        var transferEnd = DateTime.Now;
                        if (Sink != null)
                        {
                            var localFileInfo = new ZlpFileInfo(file.LocalFilePath);
                            var arg = new PublishingEventSinkEndUploadArgs
                            {
                                Files = new[]
                                {
                                new PublishingEventSinkEndUploadArgs.OneFile
                                {
                                    LocalFilePath = localFileInfo,
                                    RemoteFilePath = remoteFilePath,
                                    FileSize = (int) localFileInfo.Length
                                }
                            },
                                TransferDuration = transferEnd - transferStart
                            };
                            Sink?.OnEndUpload(this, arg);
                        }
                        // A path is recorded only after PutFile and the sink notification have
                        // both completed.
                        alreadySentFiles.Add(file.LocalFilePath);
                    });
                }
                catch (Exception exc)
                {
                    // exc is the exception left after guardFtpCall has used up its retries.
                    throw new SendFileException(alreadySentFiles.ToArray(), exc);
                }
            }

            return result;
        }

        /// <summary>
        /// Each folder gets its own retry guard. A folder that still fails throws straight out,
        /// leaving the folders before it uploaded.
        /// </summary>
        protected override SendFolderResult DoSendFolder(SendFolderInformation information)
        {
            var result = new SendFolderResult();

            foreach (var folderInformation in information.Folders)
            {
                guardFtpCall(() => doSendOneFolder(information, folderInformation));
            }

            return result;
        }

        private void doSendOneFolder(SendFolderInformation information, SingleSendFolderInformation folderInformation)
        {
            if (!ensureDirectoryCreatedDuringSendFile(folderInformation.RemoteFolderPath, true))
            {
                return;
            }
            // The "*" mask uploads the folder's contents rather than the folder itself, recursing
            // into subfolders. Existing remote files are either overwritten or all skipped,
            // depending on OverwriteExisting.
            _sftp.Upload(ZlpPathHelper.Combine(folderInformation.LocalFolderPath, "*"), folderInformation.RemoteFolderPath, TraversalMode.Recursive, TransferMethod.Copy,
                information.OverwriteExisting ? ActionOnExistingFiles.OverwriteAll : ActionOnExistingFiles.SkipAll);
        }

        /// <summary>
        /// Folders missing on the server are skipped silently. Only the existing ones are
        /// downloaded, each under its own retry guard.
        /// </summary>
        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            var result = new DownloadFolderResult();

            foreach (var folderInformation in information.Folders)
            {
                if (safeDirectoryExists(folderInformation.RemoteFolderPath))
                {
                    guardFtpCall(() => doDownloadOneFolder(folderInformation));
                }
            }

            return result;
        }

        /// <summary>
        /// Checks a remote folder's existence after returning to the start directory. If an
        /// SftpException outlasts the retries, it forces a disconnect, reconnects and checks once
        /// more. Exceptions from that second check propagate to the caller.
        /// </summary>
        private bool safeDirectoryExists(string path)
        {
            // Resets the working directory first so that a relative path is resolved from the
            // login directory, not from wherever earlier calls left the session.
            changeToStartDirectory();
            string cur = null;
            guardFtpCall(() =>
            {
                cur = _sftp.GetCurrentDirectory();
            });
            try
            {
                bool result = false;
                guardFtpCall(() =>
                {
                    result = _sftp.DirectoryExists(path);
                });
                return result;
            }
            catch (SftpException exc)
            {
                LogToSink(exc.Message, "Getting S-FTP exception during DirectoryExists checking. Path = '" + path + "', current directory = '" + cur + "'.", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                // The forced disconnect makes the client report a dropped connection, so
                // checkReopenConnection normally goes on to call Open.
                safeClose();
                checkReopenConnection(exc);
                bool result = false;
                guardFtpCall(() =>
                {
                    result = _sftp.DirectoryExists(path);
                });
                return result;
            }
        }

        /// <summary>
        /// Disconnects while logging and swallowing any error, so the reconnect that follows can
        /// still go ahead. It does not reset _isConnected.
        /// </summary>
        private void safeClose()
        {
            if (_sftp != null)
            {
                try
                {
                    _sftp.Disconnect();
                }
                catch (Exception exc)
                {
                    LogToSink("Silently catching S-FTP exception when trying to S-FTP-disconnect.", "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                    LogToSink(exc.Message, "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                }
            }
        }

        private void changeToStartDirectory()
        {
            // Does nothing if no start directory was captured. An SftpException that outlasts the
            // retries is logged and ignored; other exception types still propagate.
            if (!string.IsNullOrEmpty(_initialCurrentDirectory))
            {
                try
                {
                    guardFtpCall(() =>
                    {
                        _sftp.ChangeDirectory(_initialCurrentDirectory);
                    });
                }
                catch (SftpException exc)
                {
                    LogToSink(exc.Message, "Getting S-FTP exception during changing directory to '" + _initialCurrentDirectory + "'. Ignoring.", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                }
            }
        }

        private void doDownloadOneFolder(SingleDownloadFolderInformation folderInformation)
        {
            // Downloads the contents of the remote folder, through the "*" mask, recursively into
            // the local folder, overwriting local files that already exist.
            _sftp.Download(ZlpPathHelper.CombineVirtual(folderInformation.RemoteFolderPath, "*"), folderInformation.LocalFolderPath, TraversalMode.Recursive, TransferMethod.Copy,
                ActionOnExistingFiles.OverwriteAll);
        }

        /// <summary>
        /// Remote files that do not exist are skipped. These calls are not wrapped in guardFtpCall,
        /// so the first failure propagates without any retry.
        /// </summary>
        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            var result = new DownloadFileResult();

            foreach (var fileInformation in information.Files)
            {
                if (_sftp.FileExists(fileInformation.RemoteFilePath))
                {
                    doDownloadOneFile(fileInformation);
                }
            }
            return result;
        }

        private void doDownloadOneFile(SingleDownloadFileInformation fileInformation)
        {
            // The remote path names a single file, which is copied into LocalFolderPath,
            // overwriting an existing local copy.
            _sftp.Download(fileInformation.RemoteFilePath, fileInformation.LocalFolderPath, TraversalMode.Recursive, TransferMethod.Copy,
                ActionOnExistingFiles.OverwriteAll);
        }

        /// <summary>
        /// Lists one level of the remote folder and returns only its subfolders. Each subfolder
        /// costs one more listing to fill in HasChildFolders, so N subfolders mean N+1 listings.
        /// Nothing here goes through the retry guard.
        /// </summary>
        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            var result = new BrowseFolderChildFoldersResult();

            var items = _sftp.GetItems(information.RemoteFolderPath, TraversalMode.NonRecursive);

            foreach (var item in items)
            {
                if (item.IsDirectory)
                {
                    var oneFolder = new SingleBrowseFolderChildFoldersResult
                    {
                        FolderName = item.Name,
                        FolderPath = item.Path,
                        HasChildFolders = hasChildFolders(item)
                    };
                    result.Folders.Add(oneFolder);
                }
            }

            return result;
        }

        private bool hasChildFolders(FileSystemItem item)
        {
            try
            {
                var items = _sftp.GetItems(item.Path.TrimEnd('/') + "/*", TraversalMode.NonRecursive);

                foreach (var oitem in items)
                {
                    if (oitem.IsDirectory)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (SftpException exc)
            {
                LogToSink(exc.Message, "Ignoring S-FTP exception during child folder browsing.", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                return false;
            }
            catch (InvalidOperationException exc)
            {
                LogToSink(exc.Message, "Ignoring S-FTP exception during child folder browsing.", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                return false;
            }
        }

        /// <summary>
        /// With recursive true, every ancestor folder is ensured non-recursively before the full
        /// path. For "/a/b/c", the leading slash is moved into acc, and then the prefixes built
        /// from "a" and from "a" plus "b" are ensured. The last segment has no slash after it, so
        /// the loop ends and the full path is checked below. A path with a trailing slash, such as
        /// "/a/b/", also ensures "b" in the loop and then checks "/a/b/" itself.
        /// </summary>
        private bool ensureDirectoryCreatedDuringSendFile(string remoteFolderPath, bool recursive)
        {
            if (_ensuredExistingPaths.Contains(remoteFolderPath))
            {
                return true;
            }

            if (recursive)
            {
                var fmt = remoteFolderPath;
                string acc = string.Empty;
                if (fmt.IndexOf("/", StringComparison.Ordinal) == 0)
                {
                    acc += "/";
                    fmt = fmt.Substring("/".Length);
                }
                int index;
                // The condition is > 0 because an empty segment, as in "a//b", puts a slash at
                // index 0; the loop stops there rather than create an empty name.
                while ((index = fmt.IndexOf("/", StringComparison.Ordinal)) > 0)
                {
                    var segment = fmt.Substring(0, index);
                    fmt = fmt.Substring(index + "/".Length);
                    acc = ZlpPathHelper.CombineVirtual(acc, segment);
                    if (!ensureDirectoryCreatedDuringSendFile(acc, false))
                    {
                        return false;
                    }
                }
            }
            // Both existing and newly created folders are cached, so the next file bound for the
            // same folder makes no server round trip.
            if (_sftp.DirectoryExists(remoteFolderPath))
            {
                _ensuredExistingPaths.Add(remoteFolderPath);
                return true;
            }
            return doCreateDirectory(remoteFolderPath);
        }

        /// <summary>
        /// A failed CreateDirectory throws before the cache is touched, so whenever this method
        /// returns, it returns true.
        /// </summary>
        private bool doCreateDirectory(string remoteFolderPath)
        {
            _sftp.CreateDirectory(remoteFolderPath);
            _ensuredExistingPaths.Add(remoteFolderPath);
            return true;
        }
        
        /// <summary>
        /// Deletes each listed remote file that exists and ignores missing ones. Each path has its
        /// own retry guard, so a file that still fails stops the remaining deletions.
        /// </summary>
        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {
            var result = new RemoveFileResult();

            foreach(var path in information.RemoteFilePaths)
            {
                var actualPath = path;
                guardFtpCall(() =>
                {
                    if (_sftp.FileExists(actualPath))
                    {
                        _sftp.DeleteFile(actualPath);
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Deletes each existing remote folder recursively. With OnlyIfEmpty, a folder is deleted
        /// only when its raw listing returns no lines.
        /// </summary>
        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {
            var result = new RemoveFolderResult();

            foreach(var path in information.RemoteFolderPaths)
            {
                var actualPath = path;
                guardFtpCall(() =>
                {
                    var commit = _sftp.DirectoryExists(actualPath);
                    if (commit && information.OnlyIfEmpty)
                    {
                        var rawList = _sftp.GetRawList(actualPath);
                        commit = rawList.Length == 0;
                    }
                    if (commit)
                    {
                        _sftp.Delete(actualPath, TraversalMode.Recursive);

                        // Only the exact deleted path is dropped from the cache, so a later upload
                        // to that path checks and recreates it.
                        if (_ensuredExistingPaths.Contains(actualPath))
                        {
                            _ensuredExistingPaths.Remove(actualPath);
                        }
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Mode is parsed as octal text: "755" gives 7*64+5*8+5 = 493. Digits outside 0-7 make
        /// Convert throw a FormatException. The call is not retried.
        /// </summary>
        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            var result = new ChmodResult();
            var attrs = new SftpAttributes()
            {
                Permissions = (SftpPermissions)Convert.ToInt32(information.Mode, 8)
            };
            _sftp.SetAttributes(information.RemotePath, attrs);
            return result;
        }

        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {
            // Remote command execution is not offered by this engine, so this method always
            // throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Disconnects only when the client is not already disconnected and the flag shows a
        /// connect happened. It then clears the flag, so a second close does nothing.
        /// </summary>
        protected override CloseResult DoClose(CloseInformation information)
        {
            var result = new CloseResult();
            if (_sftp.State != SftpState.Disconnected && Interlocked.Read(ref _isConnected) == 1)
            {
                _sftp.Disconnect();
                Interlocked.Exchange(ref _isConnected, 0);
            }
            return result;
        }

        protected delegate void FtpCall();

        protected delegate bool HandleException(Exception x);

        /// <summary>
        /// Runs call up to four times in total. If handleException returns true for an exception,
        /// the loop ends quietly. Otherwise, before each retry it sleeps 500 ms and reopens the
        /// session if it has dropped. The last exception is rethrown with its original stack.
        /// Because call can run several times, its side effects have to tolerate being repeated. An
        /// exception thrown by the reconnect itself escapes immediately.
        /// </summary>
        protected void guardFtpCall(FtpCall call, HandleException handleException = null)
        {
            var count = 0;
            while (true)
            {
                try
                {
                    call();
                }
                catch (Exception exc)
                {
                    if (handleException != null && handleException(exc))
                    {
                        break;
                    }
                    if (count < 3)
                    {
                        count++;
                        Thread.Sleep(500);
                        checkReopenConnection(exc);
                        continue;
                    }
                    throw;
                }
                break;
            }
        }

        /// <summary>
        /// Logs the failure and calls Open with empty open information only when the client reports
        /// it is not connected. If the session is still up, the caller simply retries on it.
        /// </summary>
        private void checkReopenConnection(Exception x)
        {
            LogToSink("Silently catching FTP exception (socket) and trying to login again.", "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
            LogToSink(x?.Message, "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
            if (!_sftp.GetConnectionState().Connected)
            {
                Open(new OpenInformation());
            }
        }

        /// <summary>
        /// The result object is built inside the guard, so a failure that outlasts the retries
        /// propagates instead of returning a result.
        /// </summary>
        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            FileExistsResult result = null;
            guardFtpCall(() =>
            {
                result = new FileExistsResult
                {
                    Exists = _sftp.FileExists(information.RemoteFilePath)
                };
            });
            return result;
        }

        #endregion
    }
}
