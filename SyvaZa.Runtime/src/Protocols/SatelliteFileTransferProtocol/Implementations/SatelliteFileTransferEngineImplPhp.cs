/*
 * Maps the generic publishing operations onto a PHP-based remote file-transfer client. DoOpen
 * builds and configures that client from the configuration, the other operations call it, and
 * DoClose drops it, so DoOpen must come first. Uploads report start, progress and end to the
 * optional event sink, and folder uploads walk the local tree, sending each file on its own
 * through DoSendFile. Downloads list the remote files and place each one under the local folder,
 * rejecting paths that resolve outside it. CreatePublishPackage assembles the server-side PHP
 * files on the desktop with the API key and client version written into their config file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorriLin.ClientRuntime.Main;
using LorriLin.ClientRuntime.Parameters;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using ZetaLongPaths;
using SyvaZa.Runtime.Properties;
using SyvaZa.Runtime.Protocols.FileProtocol;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.Implementations
{
    public class SatelliteFileTransferEngineImplPhp : ISatelliteFileTransferEngineImpl
    {
        /// <summary>
        /// Created once in the constructor and handed to every client configuration; each progress
        /// callback raises OnUploadProgress with the parent engine as sender, but only when a sink
        /// was given.
        /// </summary>
        private readonly ClientProgressNotify _notify;

        /// <summary>
        /// Set by DoOpen and cleared by DoClose; the operations use it without a null check, so
        /// they need an open engine.
        /// </summary>
        private PhpFileTransferClientEngine _clientEngine;

        private readonly BasePublishingEngine _parent;

        private readonly SatelliteFileTransferConfiguration _configuration;

        private readonly IPublishingEventSink _sink;

        public SatelliteFileTransferEngineImplPhp(BasePublishingEngine parent, SatelliteFileTransferConfiguration configuration, IPublishingEventSink eventSink)
        {
            _parent = parent;
            _configuration = configuration;
            _sink = eventSink;
            _notify = new ClientProgressNotify(() =>
            {
                if (eventSink != null)
                    eventSink.OnUploadProgress(parent, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Returns the live client, or null before DoOpen and after DoClose.
        /// </summary>
        public object DoGetImplementation()
        {
            return _clientEngine;
        }

        public OpenResult DoOpen(OpenInformation information)
        {
            var result = new OpenResult();
            // The single-argument Uri constructor throws if ServerWebServiceUri is null or is not
            // a valid absolute URI, so DoOpen fails before any client exists.
            var settings = new PhpFileTransferClientConfiguration
            {
                ApiKey1 = _configuration.ApiKey1,
                ApiKey2 = _configuration.ApiKey2,
                ServerPhpBaseUri = new Uri(_configuration.ServerWebServiceUri),
                ProgressNotify = _notify,
                Proxy = this._configuration.Proxy,
                Expect100Continue = this._configuration.Expect100Continue,
            };

            // Each call replaces any earlier client with a new one.
            _clientEngine = new PhpFileTransferClientEngine();
            _clientEngine.Configure(settings);

            return result;
        }

        public SendFileResult DoSendFile(SendFileInformation information)
        {
            var result = new SendFileResult();

            {
                // Only the local file name is appended to the remote folder, so local subfolder
                // structure is not carried over here; doSendOneFolder supplies that through
                // RemoteFolderPath.
                var required = new List<PhpFileTransferClientFilePathInfo>();
                foreach (var file in information.Files)
                {
                    var remoteFilePath = ZlpPathHelper.Combine(file.RemoteFolderPath, new ZlpFileInfo(file.LocalFilePath).Name);
                    required.Add(new PhpFileTransferClientFilePathInfo
                    {
                        LocalFilePath = file.LocalFilePath,
                        RemoteFilePath = remoteFilePath,
                    });
                }

                if (_sink != null)
                    _sink.OnStartUpload(_parent, EventArgs.Empty);

                // All the given files go in one SendFiles call. Its own progress notifier never
                // asks to cancel, and sink progress arrives through _notify from the
                // configuration.
                PhpFileTransferSendFilesResult ff = _clientEngine.SendFiles(new PhpFileTransferSendFilesInformation
                {
                    Files = required.ToArray(),
                    CompressFilesIfAvailable = information.CompressFilesIfAvailable,
                    ProgressNotify = new PhpFileTransferClientProgressNotifyWrapper(new PhpFileTransferClientProgressNotify(() => { return false; })),
                });

                // The end event is built from SendFiles' result, so the duration and the per-file
                // sizes and paths are what the client reports rather than the request.
                if (_sink != null)
                    _sink.OnEndUpload(_parent, new PublishingEventSinkEndUploadArgs
                    {
                        TransferDuration = ff.TransferDuration,
                        Files = ff.Files.Select(f => new PublishingEventSinkEndUploadArgs.OneFile
                        {
                            FileSize = f.FileSize,
                            LocalFilePath = new ZlpFileInfo(f.LocalFilePath),
                            RemoteFilePath = f.RemoteFilePath,
                        }).ToArray(),
                    });
            }

            return result;
        }

        public SendFolderResult DoSendFolder(SendFolderInformation information)
        {
            var result = new SendFolderResult();

            // Each folder is its own base, so remote paths are relative to that folder's root.
            foreach (var folder in information.Folders)
            {
                this.doSendOneFolder(folder.LocalFolderPath, folder.LocalFolderPath, folder.RemoteFolderPath);
            }

            return result;
        }

        /// <summary>
        /// Recurses depth-first: baseLocalFolderPath stays fixed while localFolderPath descends,
        /// and the remote folder is the base remote path plus whatever follows the base in the
        /// local path. For example, base C:\src and current C:\src\img\icons append \img\icons to
        /// the remote base. The Substring relies on localFolderPath starting with
        /// baseLocalFolderPath.
        /// </summary>
        private void doSendOneFolder(string baseLocalFolderPath, string localFolderPath, string baseRemoteFolderPath)
        {
            foreach (var localFilePath in ZlpIOHelper.GetFiles(localFolderPath, "*.*"))
            {
                var localFolderPathVirtual = localFolderPath.Substring(baseLocalFolderPath.Length);
                var remoteFolderPath = ZlpPathHelper.CombineVirtual(baseRemoteFolderPath, localFolderPathVirtual);

                // Each file gets its own SendFileInformation, so the sink sees one start/end pair
                // per file.
                var fileInformation = new SendFileInformation();
                fileInformation.Files.Add(new SingleSendFileInformation
                {
                    LocalFilePath = localFilePath.FullName,
                    RemoteFolderPath = remoteFolderPath,
                });
                this.DoSendFile(fileInformation);
            }

            // Files in the current folder are sent before any subfolder is entered.
            foreach (var subFolder in ZlpIOHelper.GetDirectories(localFolderPath, "*"))
            {
                this.doSendOneFolder(baseLocalFolderPath, subFolder.FullName, baseRemoteFolderPath);
            }
        }

        public DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            var result = new DownloadFolderResult();

            foreach (var folder in information.Folders)
            {
                // Lists every file under the remote folder, recursively and with no name filter.
                PhpFileTransferRemoteFilesResult ff = _clientEngine.GetRemoteFiles(new PhpFileTransferRemoteFilesInformation
                {
                    RelativeFolderPath = folder.RemoteFolderPath,
                    Recursive = true,
                    SearchPattern = "*",
                });
                foreach (var f in ff.RemoteFileInfos)
                {
                    // combineInsideFolder throws InvalidOperationException before any directory is
                    // created if the remote path escapes the local folder; this stops the whole
                    // download, and files already fetched stay on disk.
                    var localFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(combineInsideFolder(folder.LocalFolderPath,
                        f.RelativeFilePathToRoot));
                    if (!ZlpIOHelper.DirectoryExists(localFolderPath))
                    {
                        ZlpIOHelper.CreateDirectory(localFolderPath);
                    }

                    // The same RelativeFilePathToRoot both places the file locally and identifies
                    // it for the download.
                    this._clientEngine.DownloadFile(new PhpFileTransferDownloadFileInformation
                    {
                        RelativeRemoteFilePath = f.RelativeFilePathToRoot,
                        LocalFolderPath = localFolderPath,
                    });
                }
            }

            return result;
        }

        public DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            var result = new DownloadFileResult();

            foreach (var file in information.Files)
            {
                // Slashes are switched to backslashes so ZlpPathHelper can split off the name, and
                // the folder part is switched back for the server. For example, "docs/sub/a.txt"
                // gives the name "a.txt" and the folder "docs/sub".
                var relativeFilePath = file.RemoteFilePath.Replace('/', '\\');
                var relativeFileName = ZlpPathHelper.GetFileNameFromFilePath(relativeFilePath);
                var relativeFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(relativeFilePath).Replace('\\', '/');
                // The file name serves as the search pattern.
                PhpFileTransferRemoteFilesResult ff = _clientEngine.GetRemoteFiles(new PhpFileTransferRemoteFilesInformation
                {
                    RelativeFolderPath = relativeFolderPath,
                    SearchPattern = relativeFileName,
                    Recursive = true,
                });
                // The search also goes through the subfolders; only the requested file itself is downloaded.
                foreach (var f in ff.RemoteFileInfos.Where(i => string.Equals(i.RelativeFilePathToRequestedFolder.TrimStart('/', '\\'), relativeFileName, StringComparison.OrdinalIgnoreCase)))
                {
                    // The same containment check as in DoDownloadFolder guards each matched file.
                    var localFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(combineInsideFolder(file.LocalFolderPath,
                        f.RelativeFilePathToRoot));
                    if (!ZlpIOHelper.DirectoryExists(localFolderPath))
                    {
                        ZlpIOHelper.CreateDirectory(localFolderPath);
                    }

                    this._clientEngine.DownloadFile(new PhpFileTransferDownloadFileInformation
                    {
                        RelativeRemoteFilePath = f.RelativeFilePathToRoot,
                        LocalFolderPath = localFolderPath,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Combines the folder and the relative path, then requires the resolved full path to start
        /// with the resolved base plus a separator, compared case-insensitively. It returns the
        /// combined path, not the full one. For example, base C:\out with "../x.txt" resolves to
        /// C:\x.txt, which lacks the prefix C:\out\, so it throws.
        /// </summary>
        private static string combineInsideFolder(string baseFolderPath, string relativeFilePath)
        {
            var combined = ZlpPathHelper.Combine(baseFolderPath, relativeFilePath.Replace('/', '\\'));
            // An empty base resolves against the current directory. The appended separator keeps a
            // sibling such as C:\outside from passing as being inside C:\out.
            var fullBase = ZlpPathHelper.GetFullPath(string.IsNullOrEmpty(baseFolderPath) ? "." : baseFolderPath).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            var fullCombined = ZlpPathHelper.GetFullPath(combined);
            if (!fullCombined.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Remote file path '" + relativeFilePath + "' resolves outside of the local folder '" + baseFolderPath + "'.");
            }

            return combined;
        }

        public BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            // Browsing is not offered by this implementation; callers get NotSupportedException.
            throw new NotSupportedException();
        }

        public RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {
            var result = new RemoveFileResult();

            _clientEngine.RemoveFiles(new PhpFileTransferRemoveFilesInformation
            {
                RemoteFilePaths = new List<string>(information.RemoteFilePaths).ToArray(),
            });

            return result;
        }

        public FileExistsResult DoFileExists(FileExistsInformation information)
        {
            // Only the Exists flag of the client's answer is passed on.
            PhpFileTransferFileExistsResult ee = _clientEngine.FileExists(new PhpFileTransferFileExistsInformation
            {
                RelativeRemoteFilePath = information.RemoteFilePath,
            });
            return new FileExistsResult
            {
                Exists = ee.Exists,
            };
        }

        public RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {
            var result = new RemoveFolderResult();

            _clientEngine.RemoveFolders(new PhpFileTransferRemoveFoldersInformation
            {
                RemoteFolderPaths = new List<string>(information.RemoteFolderPaths).ToArray(),
                OnlyIfEmpty = information.OnlyIfEmpty,
            });

            return result;
        }

        public ChmodResult DoChmod(ChmodInformation information)
        {
            var result = new ChmodResult();

            this._clientEngine.Chmod(new PhpFileTransferChmodInformation
            {
                Mode = information.Mode,
                RemotePath = information.RemotePath,
            });

            return result;
        }

        public ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {
            var result = new ExecuteCommandResult();

            foreach (var c in information.Commands)
            {
                // Commands go out in the given order, one request per command.
                this._clientEngine.ExecuteCommand(new PhpFileTransferCommandInformation
                {
                    CommandName = c,
                });
            }

            return result;
        }

        public CloseResult DoClose(CloseInformation information)
        {
            var result = new CloseResult();

            // Closing only clears the reference; any later operation needs DoOpen again.
            _clientEngine = null;

            return result;
        }

        /// <summary>
        /// Copies the PHP folder under ServerFilesBaseFolderPath into a per-key folder below a
        /// fixed desktop folder, rewrites its config.inc.php, and writes an instructions file into
        /// the parent folder with {ApiKey} replaced. The parent path is returned. ApiKey1 names the
        /// folder and fills the instructions, while ApiKey2 goes into the config file.
        /// </summary>
        public SatelliteFileTransferPublishPackageCreationResult CreatePublishPackage(SatelliteFileTransferPublishPackageCreationInformation information)
        {
            var SrcPhpFolderPath = new ZlpDirectoryInfo(information.ServerFilesBaseFolderPath).CombineDirectory("PHP");
            var packageFolder = new ZlpDirectoryInfo(ZlpDirectoryInfo.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
                        ).CombineDirectory("Dateien für Webserver"
                ).CombineDirectory("_zppft-" + information.ApiKey1).CheckCreate();
            // Clearing first keeps files from an earlier package for the same key from surviving
            // alongside the new copy.
            packageFolder.SafeDeleteContents();
            FileHelper.CopyFolderTree(SrcPhpFolderPath, packageFolder, null, null);

            var settingsFile = packageFolder.CombineFile("config.inc.php");
            var before = settingsFile.ReadAllLines(Encoding.UTF8);
            var after = this.fillApiKeyAndVersion(before, information);
            // ReadAllLines drops the original line endings, so the file is rejoined with the
            // platform newline and ends without a trailing one.
            settingsFile.WriteAllText(string.Join(Environment.NewLine, after), Encoding.UTF8);

            packageFolder.Parent.CombineFile("Anleitung.txt").WriteAllText(Resources.PhpFileTransferInstructions.Replace("{ApiKey}", information.ApiKey1));

            return new SatelliteFileTransferPublishPackageCreationResult
            {
                FolderPath = packageFolder.Parent.FullName,
            };
        }

        /// <summary>
        /// Replaces each whole line that contains ZPP_API_KEY or ZPP_VERSION, matched
        /// case-insensitively anywhere in the line, comments included, with a fresh define. The key
        /// test comes first, so a line holding both names becomes the key line; all other lines are
        /// kept unchanged and in order.
        /// </summary>
        private string[] fillApiKeyAndVersion(IEnumerable<string> before, SatelliteFileTransferPublishPackageCreationInformation information)
        {
            var result = new List<string>();
            foreach (var line in before)
            {
                if (line.IndexOf("ZPP_API_KEY", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var newLine = processApiKeyLine(line, information);
                    result.Add(newLine);
                    continue;
                }

                if (line.IndexOf("ZPP_VERSION", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var newLine = processVersionLine(line, information);
                    result.Add(newLine);
                    continue;
                }

                result.Add(line);
            }

            return result.ToArray();
        }

        private static string processApiKeyLine(string line, SatelliteFileTransferPublishPackageCreationInformation information)
        {
            // The original line is ignored; the define is rebuilt with ApiKey2 as its value.
            var newLine = "define('ZPP_API_KEY', '" + information.ApiKey2 + "');";
            return newLine;
        }

        private static string processVersionLine(string line, SatelliteFileTransferPublishPackageCreationInformation information)
        {
            // ToString(4) writes all four version components, for example 1.2.3.4.
            var newLine = "define('ZPP_VERSION', '" + LorriLin.ClientRuntime.VersionHelper.GetVersion().ToString(4) + "');";
            return newLine;
        }

        /// <summary>
        /// Adapts an Action to the client's progress interface: it never requests cancellation and
        /// calls the action on each progress event when one was given.
        /// </summary>
        private class ClientProgressNotify : IPhpFileTransferClientProgressNotify
        {
            private readonly Action _progress;

            public ClientProgressNotify(Action progress)
            {
                this._progress = progress;
            }

            bool IPhpFileTransferClientProgressNotify.WantCancel
            {
                get
                {
                    return false;
                }
            }

            void IPhpFileTransferClientProgressNotify.OnProgress(object sender, EventArgs args)
            {
                if (this._progress != null)
                    this._progress();
            }
        }
    }
}
