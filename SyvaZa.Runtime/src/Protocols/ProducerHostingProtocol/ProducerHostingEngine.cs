/*
 * Adapts a hosting web-service client to the publishing engine base class. Configure stores the
 * settings, DoOpen builds and configures the client from them, and every other operation uses that
 * client, which DoClose drops again. Uploads send one file per call and raise start and end events
 * on the sink. Folder uploads recurse through local subfolders and route each file back through
 * SendFile. Downloads list remote files and check that each target stays inside the chosen local
 * folder before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Main;
using System.Security.Cryptography.X509Certificates;
using ZetaLongPaths;
using TordaLor.ClientRuntime;

namespace SyvaZa.Runtime.Protocols.ProducerHostingProtocol
{
    public class ProducerHostingEngine : BasePublishingEngine
    {

        /// <summary>
        /// Progress callback that never asks to cancel; it is handed to the hosting client as its
        /// default ProgressNotify.
        /// </summary>
        private class ClientProgressNotify : IClientProgressNotify
        {
            public bool WantCancel
            {
                get { return false; }
            }
        }

        #region --- l/c ---

        private readonly ClientProgressNotify _notify;

        public ProducerHostingEngine(IPublishingEventSink eventSink)
        {
            this.Sink = eventSink;
            _notify = new ClientProgressNotify();
        }

        #endregion

        #region --- settings ---

        /// <summary>
        /// Casts the base configuration, so a configuration of another type fails here with an
        /// InvalidCastException.
        /// </summary>
        protected ProducerHostingConfiguration Configuration
        {
            get
            {
                return (ProducerHostingConfiguration)base.Configuration;
            }
            set
            {
                base.Configuration = value;
            }
        }

        public void Configure(ProducerHostingConfiguration configuration)
        {
            this.Configuration = configuration;
        }

        /// <summary>
        /// Entry point used through the base type; a non-hosting configuration fails the cast.
        /// </summary>
        public override void Configure(BasePublishingConfiguration configuration)
        {
            this.Configure((ProducerHostingConfiguration)configuration);
        }

        #endregion

        /// <summary>
        /// Null until DoOpen and again after DoClose; any operation called outside that window
        /// fails on the null reference.
        /// </summary>
        private HostingClientEngine _hosting;

        #region --- impl ---

        protected override object DoGetImplementation()
        {
            return _hosting;
        }

        /// <summary>
        /// The returned result is always a new empty OpenResult. Building the client here does not
        /// contact the server; only the Uri parse can fail at this point.
        /// </summary>
        protected override OpenResult DoOpen(OpenInformation information)
        {

            var res = new OpenResult();

            var configuration = new HostingClientConfiguration
            {
                ApiKey = Configuration.ApiKey,
                ProducerUserEMailAddress = Configuration.ProducerUserEMailAddress,
                ProducerUserPassword = Configuration.ProducerUserPassword,
                ServerWebServiceUri = new Uri(Configuration.ServerWebServiceUri),
                ProgressNotify = _notify,
                Proxy = Configuration.Proxy,
                Expect100Continue = Configuration.Expect100Continue
            };

            _hosting = new HostingClientEngine();
            _hosting.Configure(configuration);

            return res;

        }

        /// <summary>
        /// Sends files one at a time, each to its remote folder under its local file name. For
        /// example, C:\out\a.txt with remote folder /site gives /site combined with a.txt. On the
        /// first failure, a SendFileException reports the local paths already sent, and the
        /// remaining files are not tried.
        /// </summary>
        protected override SendFileResult DoSendFile(SendFileInformation information)
        {

            var res = new SendFileResult();

            var successFiles = new List<string>();

            foreach (var file in information.Files)
            {
                try
                {
                    var remoteFilepath = ZlpPathHelper.Combine(file.RemoteFolderPath, new ZlpFileInfo(file.LocalFilePath).Name);

                    if (Sink != null)
                        Sink.OnStartUpload(this, EventArgs.Empty);
                    // Start and end times give the TransferDuration reported to the sink, so only
                    // the upload call is timed.
                    var timeBegin = DateTime.Now;

                    _hosting.SendFiles(new HostingClientFilePathInfo[]
                    {
                        new HostingClientFilePathInfo
                        {
                            LocalFilePath = file.LocalFilePath,
                            RemoteFilePath = remoteFilepath
                        }
                    },
                    new ClientProgressNotifyWrapper(new TordaLor.ClientRuntime.ClientProgressNotify(() => false)));

                    var timeEnd = DateTime.Now;
                    if (Sink != null)
                    {
                        var localFileInfo = new ZlpFileInfo(file.LocalFilePath);
                        Sink.OnEndUpload(
                            this,
                            new PublishingEventSinkEndUploadArgs
                            {
                                Files = new[] 
                                {
                                    new PublishingEventSinkEndUploadArgs.OneFile
                                    {
                                        LocalFilePath = localFileInfo,
                                        RemoteFilePath = remoteFilepath,
                                        FileSize = (int)localFileInfo.Length
                                    }
                                },
                                TransferDuration = timeEnd - timeBegin
                            });

                    }

                    successFiles.Add(file.LocalFilePath);

                }
                catch (Exception exc)
                {
                    throw new SendFileException(
                        successFiles.ToArray(),
                        exc);
                }
            }

            return res;

        }

        /// <summary>
        /// Walks each local folder recursively, passing the folder itself as the base so remote
        /// paths are built from the part below it.
        /// </summary>
        protected override SendFolderResult DoSendFolder(SendFolderInformation information)
        {

            var res = new SendFolderResult();

            foreach (var folder in information.Folders)
            {
                doSendOneFolder(folder.LocalFolderPath, folder.LocalFolderPath, folder.RemoteFolderPath);
            }

            return res;

        }

        private void doSendOneFolder(
            string baseLocalFolderPath, 
            string localFolderPath, 
            string baseRemoteFolderPath)
        {

            // Dateien senden
            foreach (var file in ZlpIOHelper.GetFiles(localFolderPath, "*.*"))
            {

                // Part of the current local folder below the base. With base C:\a and current
                // folder C:\a\b\c, the suffix is \b\c, which CombineVirtual appends to the remote
                // base.
                var suffix = localFolderPath.Substring(baseLocalFolderPath.Length);
                var remotePath = ZlpPathHelper.CombineVirtual(
                    baseRemoteFolderPath,
                    suffix);

                var info = new SendFileInformation();
                info.Files.Add(
                    new SingleSendFileInformation
                    {
                        LocalFilePath = file.FullName,
                        RemoteFolderPath = remotePath
                    });

                // Goes through the public SendFile rather than DoSendFile, so each file passes
                // through whatever the base class does around uploads.
                SendFile(info);
            }

            // ... und Unterordner
            foreach (var subFolder in ZlpIOHelper.GetDirectories(localFolderPath, "*"))
            {
                // Base local and remote paths stay fixed during recursion; only the folder being
                // listed changes.
                doSendOneFolder(baseLocalFolderPath, subFolder.FullName, baseRemoteFolderPath);
            }

        }

        /// <summary>
        /// Lists every remote file under each folder and downloads it into the directory that
        /// matches its path relative to the remote root.
        /// </summary>
        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {

            var res = new DownloadFolderResult();

            foreach (var folder in information.Folders)
            {

                var files = _hosting.GetRemoteFiles(folder.RemoteFolderPath, "*.*", true);
                foreach (var remoteFile in files)
                {

                    // The local target is the directory part of the combined path. With local
                    // folder C:\dl and relative path x/y/f.txt, the target becomes C:\dl\x\y.
                    var localPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(ZlpPathHelper.Combine(
                        folder.LocalFolderPath,
                        remoteFile.RelativeFilePathToRoot.Replace('/', '\\')));
                    // Must run before CreateDirectory so that a relative path containing .. cannot
                    // create or write folders outside the chosen local folder.
                    checkLocalFolderInside(folder.LocalFolderPath, localPath);
                    if (!ZlpIOHelper.DirectoryExists(localPath))
                    {
                        ZlpIOHelper.CreateDirectory(localPath);
                    }

                    _hosting.DownloadFile(remoteFile.RelativeFilePathToRoot, localPath);
                }

            }

            return res;

        }

        /// <summary>
        /// Splits each remote path into directory and file name and lists that directory with the
        /// file name as the pattern. For /web/x/a.txt the directory is /web/x and the pattern is
        /// a.txt.
        /// </summary>
        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {

            var res = new DownloadFileResult();

            foreach (var file in information.Files)
            {

                // Backslashes are needed so the path helper can split the path; the directory is
                // turned back to forward slashes for the remote call.
                var remoteFilePath = file.RemoteFilePath.Replace('/', '\\');
                var filename = ZlpPathHelper.GetFileNameFromFilePath(remoteFilePath);
                var remoteDirectoryPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(remoteFilePath)
                    .Replace('\\', '/');
                var remoteFiles = _hosting.GetRemoteFiles(
                    remoteDirectoryPath,
                    filename,
                    true);

                foreach (var remoteFile in remoteFiles)
                {
                    var localPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(ZlpPathHelper.Combine(
                        file.LocalFolderPath,
                        remoteFile.RelativeFilePathToRoot.Replace('/', '\\')));
                    checkLocalFolderInside(file.LocalFolderPath, localPath);
                    if (!ZlpIOHelper.DirectoryExists(localPath))
                    {
                        ZlpIOHelper.CreateDirectory(localPath);
                    }
                    _hosting.DownloadFile(remoteFile.RelativeFilePathToRoot, localPath);
                }

            }

            return res;

        }

        /// <summary>
        /// Throws unless localFolderPath resolves to baseFolderPath itself or somewhere beneath it.
        /// Both are made full and stripped of trailing separators, and the comparison ignores case.
        /// Null or empty means the current directory. For example, with base C:\dl, C:\dl\x passes,
        /// while C:\dl2 fails because the base plus a separator is not a prefix.
        /// </summary>
        private static void checkLocalFolderInside(string baseFolderPath, string localFolderPath)
        {
            var baseFull = ZlpPathHelper.GetFullPath(string.IsNullOrEmpty(baseFolderPath) ? "." : baseFolderPath).TrimEnd('\\', '/');
            var full = ZlpPathHelper.GetFullPath(string.IsNullOrEmpty(localFolderPath) ? "." : localFolderPath).TrimEnd('\\', '/');

            if (!string.Equals(full, baseFull, StringComparison.OrdinalIgnoreCase) &&
                !full.StartsWith(baseFull + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException(
                    string.Format("The remote file path resolves to '{0}', which is outside of the local folder '{1}'.", full, baseFull));
            }
        }

        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            throw new NotSupportedException();
        }

        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {

            var res = new RemoveFileResult();

            // The paths are copied into an array because the client takes an array.
            _hosting.RemoveFiles(
                new List<string>(information.RemoteFilePaths).ToArray());

            return res;

        }

        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            return new FileExistsResult
            {
                Exists = _hosting.FileExists(information.RemoteFilePath)
            };
        }

        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {

            var res = new RemoveFolderResult();

            _hosting.RemoveFolders(
                new List<string>(information.RemoteFolderPaths).ToArray(),
                information.OnlyIfEmpty);

            return res;

        }

        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sends each command name as its own call, in order; a failing command stops the rest.
        /// </summary>
        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {

            var res = new ExecuteCommandResult();

            foreach (var commandName in information.Commands)
            {
                _hosting.ExecuteCommand(new HostingCommandInformation
                {
                    CommandName = commandName
                });
            }

            return res;

        }

        /// <summary>
        /// Only releases the client reference; nothing is sent to the server here.
        /// </summary>
        protected override CloseResult DoClose(CloseInformation information)
        {

            var res = new CloseResult();

            _hosting = null;

            return res;

        }

        #endregion

    }

}
