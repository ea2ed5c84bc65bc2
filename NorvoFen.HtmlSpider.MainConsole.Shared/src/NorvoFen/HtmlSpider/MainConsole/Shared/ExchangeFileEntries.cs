/*
 * Keys and message names shared by the parameters file and the IPC messages. The keys are
 * lowercase because the parser lowercases every key.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    public static class ExchangeFileEntries
    {
        #region Names

        public const string ParamMessageType = "messagetype";

        public const string ParamCmsType = "cmstype";

        public const string ParamLogText = "logtext";

        public const string ParamDestinationFolderPath = "destinationfolderpath";

        public const string ParamDownloadUrl = "downloadurl";

        public const string ParamPort = "port";

        public const string ParamLogFolderLocation = "logfolderlocation";

        #endregion

        #region Messages

        /// <summary>
        /// Sent back as a key whose value is True, not as a message type.
        /// </summary>
        public const string MessageExit = "exit";

        public const string MessagePing = "ping";

        /// <summary>
        /// Compared as a value in a case-sensitive switch, so the sender must match its mixed case
        /// exactly.
        /// </summary>
        public const string MessageCmsTypeDetected = "cmsTypeDetected";

        #endregion
    }
}
