/*
 * Adapts the generic satellite file transfer operations to an AspNetFileTransferClientEngine that
 * talks to a server web service. DoOpen builds and configures that engine from the stored
 * configuration, and the upload, download, remove, exists, chmod and command methods then call
 * into it, so DoOpen must run before them and DoClose drops the engine again. Folder uploads walk
 * local directories recursively and send each file through DoSendFile, which reports the start and
 * end of every upload to the optional event sink. Downloads map remote root-relative paths onto
 * local folders and refuse any path that resolves outside the target folder. CreatePublishPackage
 * is independent of the engine and prepares a server-side folder on the desktop with a patched
 * web.config and an instructions file.
 */
using System;
using System.Linq;
using System.Text;

using GarleVo.ClientRuntime.Main;
using GarleVo.ClientRuntime.Parmeters;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.FileProtocol;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol;
using ZetaLongPaths;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.Implementations
{
   public class SatelliteFileTransferEngineImplAspNet : ISatelliteFileTransferEngineImpl
   {
      /// <summary>
      /// Notifier handed to the client configuration in DoOpen; its WantCancel getter returns
      /// false, so it never requests cancellation.
      /// </summary>
      private readonly ClientProgressNotify _notify;
      /// <summary>
      /// Null until DoOpen and again after DoClose; every method that dereferences it in between
      /// throws NullReferenceException when called out of that order.
      /// </summary>
      private AspNetFileTransferClientEngine _clientEngine;
      /// <summary>
      /// Passed as the sender argument of the event sink's upload callbacks.
      /// </summary>
      private readonly BasePublishingEngine _parent;
      private readonly SatelliteFileTransferConfiguration _configuration;
      /// <summary>
      /// May be null, in which case uploads run without start or end notifications.
      /// </summary>
      private readonly IPublishingEventSink _sink;

      #region Konstruktion

      public SatelliteFileTransferEngineImplAspNet(
         BasePublishingEngine parent, SatelliteFileTransferConfiguration configuration, IPublishingEventSink eventSink)
      {
         _parent = parent;
         _configuration = configuration;
         _sink = eventSink;
         _notify = new ClientProgressNotify();
      }

      #endregion

      #region ISatelliteFileTransferEngineImpl Members

      /// <summary>
      /// Returns the current client engine, or null before DoOpen or after DoClose.
      /// </summary>
      public object DoGetImplementation()
      {
         return _clientEngine;
      }

      public OpenResult DoOpen(OpenInformation information)
      {
         OpenResult result = new OpenResult();

         // new Uri throws if ServerWebServiceUri is null or not an absolute URI, and in that case
         // no engine is created; a successful call replaces any engine from an earlier DoOpen.
         var configuration = new AspNetFileTransferClientConfiguration
         {
            ApiKey1 = _configuration.ApiKey1,
            ApiKey2 = _configuration.ApiKey2,
            ServerAspNetBaseUri = new Uri(_configuration.ServerWebServiceUri),
            ProgressNotify = _notify,
            Proxy = _configuration.Proxy,
            Expect100Continue = _configuration.Expect100Continue
         };
         _clientEngine = new AspNetFileTransferClientEngine();
         _clientEngine.Configure(configuration);

         return result;
      }

      public SendFileResult DoSendFile(SendFileInformation information)
      {
         SendFileResult result = new SendFileResult();

         // Each file gets its own SendFiles call so the sink receives one start/end pair per file;
         // the remote path is the remote folder plus the local file name, e.g. local C:\a\b.txt
         // with remote folder site gives b.txt under site.
         foreach (var file in information.Files)
         {
            string remotefilepath = ZlpPathHelper.Combine(file.RemoteFolderPath, new ZlpFileInfo(file.LocalFilePath).Name);

            var src = _sink;
            if (src != null)
               src.OnStartUpload(_parent, EventArgs.Empty);

            // This call passes its own notify wrapper, built from a callback that returns false,
            // instead of the _notify instance used in the configuration.
            var r = _clientEngine.SendFiles(
                  new AspNetFileTransferSendFilesInformation
                  {
                     Files = new[]
                              {
                                 new AspNetFileTransferClientFilePathInfo{LocalFilePath = file.LocalFilePath, RemoteFilePath = remotefilepath},
                              },
                     ProgressNotify = new AspNetFileTransferClientProgressNotifyWrapper(
                              new GarleVo.ClientRuntime.Main.ClientProgressNotify(() => false))
                  });

            // The end event is raised only after SendFiles returns; if it throws, no end event
            // follows for that file and the remaining files are not sent.
            if (src != null)
            {
               // Translates the engine's per-file results into sink arguments, wrapping each local
               // path in a ZlpFileInfo.
               src.OnEndUpload(_parent, new PublishingEventSinkEndUploadArgs
               {
                  TransferDuration = r.TransferDuration,
                  Files = r.Files
                     .Select(f => new PublishingEventSinkEndUploadArgs.OneFile
                     {
                        FileSize = f.FileSize,
                        LocalFilePath = new ZlpFileInfo(f.LocalFilePath),
                        RemoteFilePath = f.RemoteFilePath
                     })
                     .ToArray()
               });
            }
         }

         // The result carries no data; failures surface only as exceptions.
         return result;
      }

      public SendFolderResult DoSendFolder(SendFolderInformation information)
      {
         SendFolderResult result = new SendFolderResult();

         foreach (var one in information.Folders)
         {
            // At the top level the base and current folder are the same, so the relative part
            // starts out empty.
            DoSendOneFolder(one.LocalFolderPath, one.LocalFolderPath, one.RemoteFolderPath);
         }

         return result;
      }

      /// <summary>
      /// Depth-first: files of a folder are sent before its subfolders are visited. The remote
      /// folder is the remote base combined with the current folder minus the base prefix, e.g.
      /// base C:\site, current C:\site\img\icons and remote base www give www plus \img\icons; the
      /// Substring relies on localFolderPath beginning with baseLocalFolderPath.
      /// </summary>
      private void DoSendOneFolder(string baseLocalFolderPath, string localFolderPath, string baseRemoteFolderPath)
      {
         foreach (var file in ZlpIOHelper.GetFiles(localFolderPath, "*.*"))
         {
            string relPath = localFolderPath.Substring(baseLocalFolderPath.Length);
            string relplusfolder = ZlpPathHelper.CombineVirtual(baseRemoteFolderPath, relPath);

            var ofi = new SendFileInformation();
            ofi.Files.Add(new SingleSendFileInformation
            {
               LocalFilePath = file.FullName,
               RemoteFolderPath = relplusfolder
            });
            // Going through DoSendFile means sink events fire for every file of the tree.
            DoSendFile(ofi);
         }

         foreach (var chifo in ZlpIOHelper.GetDirectories(localFolderPath, "*"))
         {
            DoSendOneFolder(baseLocalFolderPath, chifo.FullName, baseRemoteFolderPath);
         }
      }

      public DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
      {
         DownloadFolderResult result = new DownloadFolderResult();

         foreach (var one in information.Folders)
         {
            // Lists the whole remote folder recursively; each root-relative path is placed under
            // the local folder, e.g. docs/a/b.txt with local folder D:\out becomes
            // D:\out\docs\a\b.txt.
            foreach (var reofi in
                    _clientEngine.GetRemoteFiles(new AspNetFileTransferRemoteFilesInformation
                    {
                       RelativeFolderPath = one.RemoteFolderPath,
                       Recursive = true,
                       SearchPattern = "*"
                    })
                    .RemoteFileInfos)
            {
               string localfilepath = ZlpPathHelper.Combine(one.LocalFolderPath, reofi.RelativeFilePathToRoot.Replace('/', '\\'));
               // A remote path whose .. segments climb out of LocalFolderPath aborts the whole
               // download; files fetched before it stay on disk.
               if (!isInsideFolder(one.LocalFolderPath, localfilepath))
                  throw new InvalidOperationException(string.Format("Remote file path '{0}' points outside the local folder.", reofi.RelativeFilePathToRoot));
               string localfolderpath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(localfilepath);
               // Missing local directories are created first because DownloadFile receives the
               // target folder, not the full file path.
               if (!ZlpIOHelper.DirectoryExists(localfolderpath))
                  ZlpIOHelper.CreateDirectory(localfolderpath);
               _clientEngine.DownloadFile(
                  new AspNetFileTransferDownloadFileInformation 
                  {   
                  RelativeRemoteFilePath = reofi.RelativeFilePathToRoot,
                  LocalFolderPath = localfolderpath
                  });
            }
         }

         return result;
      }

      public DownloadFileResult DoDownloadFile(DownloadFileInformation information)
      {
         DownloadFileResult result = new DownloadFileResult();

         foreach (var one in information.Files)
         {
            // Splits the requested remote path into folder and name, e.g. docs/a/b.txt gives
            // folder docs/a and search pattern b.txt.
            var patha = one.RemoteFilePath.Replace('/','\\');
            string filename = ZlpPathHelper.GetFileNameFromFilePath(patha);
            string folder = ZlpPathHelper.GetDirectoryPathNameFromFilePath(patha).Replace('\\','/');
            foreach (var reofi in
                    _clientEngine.GetRemoteFiles(new AspNetFileTransferRemoteFilesInformation
                    {
                       RelativeFolderPath = folder,
                       SearchPattern = filename,
                       Recursive = true
                    })
                    // The search also goes through the subfolders; only the requested file itself is downloaded.
                    .RemoteFileInfos.Where(i => string.Equals(i.RelativeFilePathToRequestedFolder.TrimStart('/', '\\'), filename, StringComparison.OrdinalIgnoreCase)))
            {
               // The root-relative path is used, so the file lands at D:\out\docs\a\b.txt rather
               // than directly in D:\out; when nothing matches, nothing is downloaded and no error
               // is raised.
               string localfilepath = ZlpPathHelper.Combine(one.LocalFolderPath, reofi.RelativeFilePathToRoot.Replace('/', '\\'));
               if (!isInsideFolder(one.LocalFolderPath, localfilepath))
                  throw new InvalidOperationException(string.Format("Remote file path '{0}' points outside the local folder.", reofi.RelativeFilePathToRoot));
               string localfolderpath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(localfilepath);
               if (!ZlpIOHelper.DirectoryExists(localfolderpath))
                  ZlpIOHelper.CreateDirectory(localfolderpath);
               _clientEngine.DownloadFile(
                  new AspNetFileTransferDownloadFileInformation
                  {
                     RelativeRemoteFilePath = reofi.RelativeFilePathToRoot,
                     LocalFolderPath = localfolderpath
                  });
            }
         }

         return result;
      }

      /// <summary>
      /// Resolves both paths to full paths, treating an empty folder as the current directory; the
      /// appended separator keeps C:\out from matching C:\outside\x, and the comparison ignores
      /// case.
      /// </summary>
      private static bool isInsideFolder(string folderPath, string filePath)
      {
         var basePath = string.IsNullOrEmpty(folderPath)
            ? Environment.CurrentDirectory
            : ZlpPathHelper.GetFullPath(folderPath);
         basePath = basePath.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
         var fullPath = ZlpPathHelper.GetFullPath(filePath);
         return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
      }

      public BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
      {
         // Browsing child folders is not available through this engine.
         throw new NotSupportedException();
      }

      public RemoveFileResult DoRemoveFile(RemoveFileInformation information)
      {
         RemoveFileResult result = new RemoveFileResult();

         // All paths are removed with a single engine call.
         _clientEngine.RemoveFiles(new AspNetFileTransferRemoveFilesInformation
         {
            RemoteFilePaths = new System.Collections.Generic.List<string>(information.RemoteFilePaths).ToArray()
         });

         return result;
      }

      public FileExistsResult DoFileExists(FileExistsInformation information)
      {
         return
            new FileExistsResult ()
            {
               Exists = _clientEngine.FileExists(new AspNetFileTransferFileExistsInformation
{
   RelativeRemoteFilePath = information.RemoteFilePath
}).Exists
            };
      }

      public RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
      {
         RemoveFolderResult result = new RemoveFolderResult();

         // OnlyIfEmpty is passed through unchanged to the engine.
         _clientEngine.RemoveFolders(new AspNetFileTransferRemoveFoldersInformation
         {
            RemoteFolderPaths = new System.Collections.Generic.List<string>(information.RemoteFolderPaths).ToArray(),
            OnlyIfEmpty = information.OnlyIfEmpty
         });

         return result;
      }

      public ChmodResult DoChmod(ChmodInformation information)
      {
         ChmodResult result = new ChmodResult();

         _clientEngine.Chmod(new AspNetFileTransferChmodInformation
         {
            Mode = information.Mode,
            RemotePath = information.RemotePath
         });

         return result;
      }

      public ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
      {
         ExecuteCommandResult result = new ExecuteCommandResult();

         // Commands run one after another in the given order; an exception stops the remaining
         // ones.
         foreach (var c in information.Commands)
         {
            _clientEngine.ExecuteCommand(new AspNetFileTransferCommandInformation
            {
               CommandName = c
            });
         }

         return result;
      }

      public CloseResult DoClose(CloseInformation information)
      {
         CloseResult result = new CloseResult();

         // Only the reference is dropped, nothing is called on the engine; later operations need a
         // new DoOpen.
         _clientEngine = null;

         return result;
      }

      /// <summary>
      /// Copies ServerFilesBaseFolderPath\ASP.NET into Desktop\Dateien für
      /// Webserver\_zpaft-&lt;ApiKey1&gt;; it does not use _clientEngine, so it works without
      /// DoOpen.
      /// </summary>
      public SatelliteFileTransferPublishPackageCreationResult CreatePublishPackage(SatelliteFileTransferPublishPackageCreationInformation information)
      {
         var publishfolder = new ZlpDirectoryInfo(information.ServerFilesBaseFolderPath).CombineDirectory("ASP.NET");

         // Zielordner erzeugen
         var desktop = ZlpDirectoryInfo.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
         var targetfolder =
            desktop
            .CombineDirectory("Dateien für Webserver")
            .CombineDirectory("_zpaft-" + information.ApiKey1)
            .CheckCreate();
         // Clears the target first so files from an earlier package for the same key do not
         // remain.
         targetfolder.SafeDeleteContents();

         // Ressource kopieren
         FileHelper.CopyFolderTree(publishfolder, targetfolder, null, null);

         // web.Config-Datei behandeln.
         var basefile = targetfolder.CombineFile("web.config");
         // The lines are rewritten by fillApiKey and joined again with Environment.NewLine before
         // being written back as UTF-8.
         var original = basefile.ReadAllLines(Encoding.UTF8);
         var configlines = fillApiKey(original, information);
         basefile.WriteAllText(string.Join(Environment.NewLine, configlines), Encoding.UTF8);

         
         // Anleitung schreiben
         var targetfolderinformation = targetfolder.Parent.CombineFile("Anleitung.txt");
         // The instructions go into the parent folder shared by all keys, with {ApiKey} replaced
         // by ApiKey1; the returned FolderPath is that parent as well.
         targetfolderinformation.WriteAllText(Properties.Resources.AspNetFileTransferInstructions.Replace("{ApiKey}", information.ApiKey1), null);

         return
            new SatelliteFileTransferPublishPackageCreationResult()
            {
               FolderPath = targetfolder.Parent.FullName
            };
      }

      /// <summary>
      /// Any line containing zppApiKey, matched case-insensitively, is replaced as a whole, so its
      /// indentation and any other content on it are lost; other lines are kept as they are.
      /// </summary>
      private string[] fillApiKey(System.Collections.Generic.IEnumerable<string> before, SatelliteFileTransferPublishPackageCreationInformation information)
      {
         var retlist = new System.Collections.Generic.List<string>();
         foreach (string line in before)
         {
            if (line.IndexOf(@"zppApiKey", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
               var a = processLine(line, information);
               retlist.Add(a);
            }
            else
               retlist.Add(line);
         }
         return retlist.ToArray();
      }


      private string processLine(string line, SatelliteFileTransferPublishPackageCreationInformation information)
      {
         // The original line is ignored; the element is rebuilt with ApiKey2, whereas the folder
         // name and instructions use ApiKey1.
         return @"<add key=""zppApiKey"" value=""" + information.ApiKey2 + @"""/>";
      }



      #endregion

      #region Fortschrittmeldungen

      /// <summary>
      /// Progress callback whose WantCancel returns false on every read, so operations reporting to
      /// it are never asked to stop.
      /// </summary>
      private class ClientProgressNotify : IAspNetFileTransferClientProgressNotify
      {
         public bool WantCancel
         {
            get { return false; }
         }
      }
      #endregion
   }
}
