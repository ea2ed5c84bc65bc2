/*
 * One server technology behind the satellite file transfer engine. Each Do member takes a matching
 * Information object and returns a matching Result, so DoSendFile takes a SendFileInformation and
 * gives a SendFileResult. The Information types are classes, so an implementation reads the
 * caller's own lists, such as SendFileInformation.Files.
 */
using SyvaZa.Runtime.Main;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
    /// <summary>
    /// One server technology (PHP, ASP.NET) of the satellite file transfer engine.
    /// </summary>
    public interface ISatelliteFileTransferEngineImpl
    {
        /// <summary>
        /// Returns a plain object; its type is left to each implementer.
        /// </summary>
        object DoGetImplementation();
        OpenResult DoOpen(OpenInformation information);
        SendFileResult DoSendFile(SendFileInformation information);
        SendFolderResult DoSendFolder(SendFolderInformation information);
        DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information);
        DownloadFileResult DoDownloadFile(DownloadFileInformation information);
        BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information);
        RemoveFileResult DoRemoveFile(RemoveFileInformation information);
        FileExistsResult DoFileExists(FileExistsInformation information);
        RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information);
        ChmodResult DoChmod(ChmodInformation information);
        ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information);
        CloseResult DoClose(CloseInformation information);
        /// <summary>
        /// The only member without the Do prefix; it takes and returns its own package creation
        /// types.
        /// </summary>
        SatelliteFileTransferPublishPackageCreationResult CreatePublishPackage(SatelliteFileTransferPublishPackageCreationInformation information);
    }
}
