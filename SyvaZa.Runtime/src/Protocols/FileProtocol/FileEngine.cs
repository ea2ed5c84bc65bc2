/*
 * Engine that publishes through plain file copies to a local or UNC path, optionally after
 * connecting to the share with the configured credentials. Open connects through a per-engine
 * NetworkConnection, and Close or disposal restores it, each under a lock on that object. Sending
 * copies files in 16 KB blocks, reports start, progress and end to the event sink, and caches
 * folders already confirmed to exist so later sends skip the directory check. Folder transfers,
 * downloads, browsing, existence checks and removals call the long-path helpers directly. Chmod
 * and command execution throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZetaLongPaths;
using SyvaZa.Runtime.Helper;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.FileProtocol
{
    public class FileEngine : BasePublishingEngine
    {
        /// <summary>
        /// The sink may be null; each callback in the send path checks it.
        /// </summary>
        public FileEngine(IPublishingEventSink eventSink)
        {
            Sink = eventSink;
            _ensuredExistingPaths = new List<string>();
        }

        /// <summary>
        /// Casts the base property; it is null before Configure and throws InvalidCastException if
        /// a different configuration type was stored on the base.
        /// </summary>
        private FileConfiguration Configuration { get { return (FileConfiguration) base.Configuration; } set { base.Configuration = value; } }

        public void Configure(FileConfiguration configuration)
        {
            Configuration = configuration;
        }

        public override void Configure(BasePublishingConfiguration configuration)
        {
            // Throws InvalidCastException when given a configuration of another protocol.
            Configure((FileConfiguration) configuration);
        }

        protected override object DoGetImplementation()
        {
            return null;
        }

        protected override OpenResult DoOpen(OpenInformation information)
        {
            var result = new OpenResult();
            // Configure must have run first, otherwise Configuration is null here; without
            // impersonation Open only returns an empty result.
            if (this.Configuration.UseImpersonation)
            {
                // The lock serializes the connection object with Close and disposal, and disposal
                // may run on the finalizer thread.
                lock (_imp)
                    _imp.Use(this.Configuration.RemoteName, this.Configuration.UserName, this.Configuration.Password);
            }

            return result;
        }

        /// <summary>
        /// Folders confirmed or created during sends; entries are never removed and match only by
        /// exact string.
        /// </summary>
        private readonly List<string> _ensuredExistingPaths;

        protected override SendFileResult DoSendFile(SendFileInformation information)
        {
            var result = new SendFileResult();
            var transferred = new List<string>();

            // Files are sent in order, and the first failure ends the batch by throwing
            // SendFileException with the local paths already copied.
            foreach (var item in information.Files)
            {
                try
                {
                    // Forward slashes in the remote folder become the platform separator, e.g.
                    // "share/a/b" becomes "share\a\b" on Windows.
                    var remoteFolderPath = item.RemoteFolderPath.Replace('/', Path.DirectorySeparatorChar);

                    // Makes sure the target folder exists before the output file is opened in it.
                    if (!ensureDirectoryCreatedDuringSendFile(remoteFolderPath)) return result;

                    // The remote file keeps the local file's name and is placed in the remote
                    // folder.
                    var smbRemoteFilePath =
                        ZlpPathHelper.Combine(remoteFolderPath, ZlpPathHelper.GetFileNameFromFilePath(item.LocalFilePath));

                    if (Sink != null) Sink.OnStartUpload(this, EventArgs.Empty);

                    var startTime = DateTime.Now;
                    // The source is opened with FileShare.None, so a file held open elsewhere
                    // makes the read fail; the target is created or truncated.
                    using (var input = new FileStream(item.LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    using (var output = new FileStream(smbRemoteFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        var buffer = new byte[16384];
                        int read;
                        // Copies in 16,384-byte blocks and raises one progress event per block,
                        // e.g. a 40,000-byte file gives three events: 16,384, 16,384 and 7,232
                        // bytes.
                        while ((read = input.Read(buffer, 0, 16384)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            if (Sink != null) Sink.OnUploadProgress(this, EventArgs.Empty);
                        }
                    }

                    var endTime = DateTime.Now;

                    if (Sink != null)
                    {
                        // The local file's size is read after the copy to fill the end-of-upload
                        // report.
                        var local = new ZlpFileInfo(item.LocalFilePath);
                        var endUploadArgs =
                            new PublishingEventSinkEndUploadArgs()
                            {
                                Files = new[]
                                {
                                    new PublishingEventSinkEndUploadArgs.OneFile()
                                    {
                                        LocalFilePath = local, RemoteFilePath = smbRemoteFilePath, FileSize = (int) local.Length
                                    },
                                },
                                TransferDuration = endTime - startTime
                            };
                        Sink.OnEndUpload(this, endUploadArgs);
                    }

                    // A file is recorded only after its copy and end event succeed, so a failing
                    // sink callback leaves it out of the transferred list.
                    transferred.Add(item.LocalFilePath);

                    if (Sink != null) Sink.OnBatchUploadProgress(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // Wraps any failure, sink callbacks included, together with the files
                    // completed before it.
                    throw new SendFileException(transferred.ToArray(), ex);
                }
            }

            return result;
        }

        protected override SendFolderResult DoSendFolder(SendFolderInformation information)
        {
            var result = new SendFolderResult();

            foreach (var item in information.Folders)
            {
                // A missing local folder is skipped silently; existing trees are copied without
                // system or hidden entries, and no sink events are raised.
                if (ZlpIOHelper.DirectoryExists(item.LocalFolderPath))
                {
                    FileHelper.CopyFolderTree(
                        new ZlpDirectoryInfo(item.LocalFolderPath),
                        new ZlpDirectoryInfo(item.RemoteFolderPath),
                        (fil1EPath, fil2EPath) => !FileHelper.IsSystemOrHiddenFile(new ZlpFileInfo(fil1EPath)),
                        (dir1EPath, dir2EPath) => !FileHelper.IsSystemOrHiddenFolder(new ZlpDirectoryInfo(dir1EPath)));
                }
            }

            return result;
        }

        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            var result = new DownloadFolderResult();

            foreach (var item in information.Folders)
            {
                // Same copy in the other direction: remote trees go into local folders, and
                // missing remote folders are skipped.
                if (ZlpIOHelper.DirectoryExists(item.RemoteFolderPath))
                {
                    FileHelper.CopyFolderTree(
                        new ZlpDirectoryInfo(item.RemoteFolderPath),
                        new ZlpDirectoryInfo(item.LocalFolderPath),
                        (fil1EPath, fil2EPath) => !FileHelper.IsSystemOrHiddenFile(new ZlpFileInfo(fil1EPath)),
                        (dir1EPath, dir2EPath) => !FileHelper.IsSystemOrHiddenFolder(new ZlpDirectoryInfo(dir1EPath)));
                }
            }

            return result;
        }

        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            var result = new DownloadFileResult();

            // Iterates the request's Files list, which its getter returns sorted by remote path.
            foreach (var item in information.Files)
            {
                // Missing remote files are skipped without error; an existing one overwrites any
                // local file of the same name in the target folder.
                if (ZlpIOHelper.FileExists(item.RemoteFilePath))
                {
                    ZlpIOHelper.CopyFile(
                        item.RemoteFilePath,
                        ZlpPathHelper.Combine(item.LocalFolderPath,
                            ZlpPathHelper.GetFileNameFromFilePath(item.RemoteFilePath)),
                        true
                    );
                }
            }

            return result;
        }

        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(
            BrowseFolderChildFoldersInformation information)
        {
            var result = new BrowseFolderChildFoldersResult();

            // Lists immediate subfolders only; each is then listed again to set HasChildFolders.
            var dirs = ZlpIOHelper.GetDirectories(information.RemoteFolderPath, "*");

            foreach (var dir in dirs)
            {
                var one = new SingleBrowseFolderChildFoldersResult()
                {
                    FolderName = dir.Name,
                    FolderPath = dir.FullName,
                    HasChildFolders = hasChildFolders(dir)
                };
                // Each read of Folders re-sorts the list, so the result ends up ordered by name.
                result.Folders.Add(one);
            }

            return result;
        }

        /// <summary>
        /// True when the folder has at least one subfolder; files are not counted.
        /// </summary>
        private static bool hasChildFolders(ZlpDirectoryInfo directory)
        {
            return directory.GetDirectories().Length > 0;
        }

        /// <summary>
        /// Checks the in-memory cache first, then the file system, and creates the folder only when
        /// both miss; every branch records the folder, so later files in it skip the check.
        /// </summary>
        private bool ensureDirectoryCreatedDuringSendFile(string remoteFolderPath)
        {
            // *** optimizing SMB file system call...
            if (_ensuredExistingPaths.Contains(remoteFolderPath))
            {
                return true;
            }

            if (ZlpIOHelper.DirectoryExists(remoteFolderPath))
            {
                _ensuredExistingPaths.Add(remoteFolderPath);
                return true;
            }

            return doCreateDirectory(remoteFolderPath);
        }

        /// <summary>
        /// Records the folder as ensured after creating it; the result is always true.
        /// </summary>
        private bool doCreateDirectory(string remoteFolderPath)
        {
            ZlpIOHelper.CreateDirectory(remoteFolderPath);
            _ensuredExistingPaths.Add(remoteFolderPath);
            return true;
        }

        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {
            var result = new RemoveFileResult();

            // Missing files are skipped. After a delete, the file's immediate parent is removed
            // too when it is now empty, unless it is the configured ServerFolder; higher ancestors
            // are not checked.
            foreach (var item in information.RemoteFilePaths)
            {
                var file = new ZlpFileInfo(item);
                
                if (!file.Exists)
                    continue;
                file.Delete();
                var folder = file.Directory;
                if (folder.IsEmpty && !isRoot(folder))
                    folder.SafeDelete();
            }

            return result;
        }

        /// <summary>
        /// False whenever ServerFolder is unset, so without it any emptied folder may be deleted.
        /// </summary>
        private bool isRoot(ZlpDirectoryInfo folder)
        {
            var cfg = Configuration;
            if (string.IsNullOrEmpty(cfg.ServerFolder))
                return false;
            return folder.EqualsNoCase(cfg.ServerFolder);
        }

        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            var exists = ZlpIOHelper.FileExists(information.RemoteFilePath);
            return new FileExistsResult() { Exists = exists};
        }

        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {
            var result = new RemoveFolderResult();

            foreach (var item in information.RemoteFolderPaths)
            {
                // Since && binds tighter than ||, this reads !OnlyIfEmpty || (no files and no
                // subfolders). With OnlyIfEmpty unset, every folder is deleted recursively with
                // its contents.
                if (!information.OnlyIfEmpty || ZlpIOHelper.GetFiles(item, "*.*").Length == 0 && ZlpIOHelper.GetDirectories(item, "*").Length == 0)
                {
                    ZlpIOHelper.DeleteDirectory(item, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Matches SupportsChmodExecution being false in FileConfiguration.
        /// </summary>
        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            throw new NotSupportedException();
        }

        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {
            throw new NotSupportedException();
        }

        protected override CloseResult DoClose(CloseInformation information)
        {
            var result = new CloseResult();
            var cfg = Configuration;
            // The null-conditional check lets this run from disposal of an engine that was never
            // configured.
            if (cfg?.UseImpersonation == true)
            {
                lock (_imp)
                    _imp.Restore();
            }
            return result;
        }

        /// <summary>
        /// Restore can run twice here: once through the base class's call to DoClose and once
        /// below.
        /// </summary>
        protected override void DoDispose()
        {
            base.DoDispose();
            var cfg = Configuration;
            if (cfg?.UseImpersonation == true)
            {
                lock (_imp)
                    _imp.Restore();
            }
        }

        /// <summary>
        /// One connection object per engine, also used as the lock for Open, Close and disposal.
        /// </summary>
        private readonly NetworkConnection _imp = new NetworkConnection();
    }
}
