/*
 * Holds the key names and message-type values shared by both sides of the key=value exchange: the
 * parameters file written for the importer executable, and the IPC requests and replies parsed by
 * the client.
 */
namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public static class ExchangeFileEntries
    {
        /// <summary>
        /// All keys are lower case because the parser lower-cases every key it reads, so only
        /// lower-case constants can match.
        /// </summary>
        public const string ParamMessageType = "messagetype";
        public const string ParamImportResult = "importresult";
        public const string ParamLogText = "logtext";
        public const string ParamSourceFolderPath = "sourcefolderpath";
        public const string ParamPort = "port";
        public const string ParamLogFolderLocation = "logfolderlocation";
        public const string ParamNeedDownloadUrl = "dlneeddownloadurl";
        public const string ParamNeedDownloadDestinationFolder = "dldestinationfolderpath";

        public const string MessageExit = "exit";
        public const string MessagePing = "ping";
        public const string MessageCmsFinishedImporting = "finishedimporting";
        public const string MessageNeedDownload = "needdownload";
    }
}
