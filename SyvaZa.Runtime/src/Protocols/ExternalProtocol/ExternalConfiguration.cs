/*
 * Settings for publishing by running external programs. It holds one start configuration each for
 * sending a file, sending a folder, removing a file and removing a folder, plus token strings for
 * those commands and flags saying which operations are supported.
 */
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.ExternalProtocol
{
    public class ExternalConfiguration : BasePublishingConfiguration
    {
        #region Constants

        /// <summary>
        /// These are token strings only; this class declares them but never replaces them in any
        /// command text.
        /// </summary>
        public const string PlaceholderSourceFilePath = "{SourceFilePath}";
        public const string PlaceholderSourceFolderPath = "{SourceFolderName}";
        public const string PlaceholderSourceFileName = "{SourceFileName}";
        public const string PlaceholderSourceBaseFolderPath = "$(WebOutputBaseFolder)";
        public const string PlaceholderSourceBaseFolderPathCygwinCompatible = "$(WebOutputBaseFolderCwRsync)";
        public const string PlaceholderDestinationFilePath = "{DestinationFilePath}";
        public const string PlaceholderDestinationFolderPath = "{DestinationFolderName}";
        public const string PlaceholderDestinationFileName = "{DestinationFileName}";
        #endregion

        #region Private Fields

        /// <summary>
        /// Each command starts as an empty, non-null configuration, so callers can fill it in
        /// without assigning one first.
        /// </summary>
        private ExternalProcessStartConfiguration _sendFileCommand = new ExternalProcessStartConfiguration();
        private ExternalProcessStartConfiguration _sendFolderCommand = new ExternalProcessStartConfiguration();
        private ExternalProcessStartConfiguration _removeFileCommand = new ExternalProcessStartConfiguration();
        private ExternalProcessStartConfiguration _removeFolderCommand = new ExternalProcessStartConfiguration();

        #endregion

        #region Base Overrides

        public bool UseImpersonation
        {
            get;
            set;
        }

        public ExternalProcessStartConfiguration SendFileCommand
        {
            get { return _sendFileCommand; }
            // The setter stores the given instance itself, not a copy, and has no null check, so
            // null replaces the default.
            set { _sendFileCommand = value; }
        }

        public ExternalProcessStartConfiguration SendFolderCommand
        {
            get { return _sendFolderCommand; }
            set { _sendFolderCommand = value; }
        }

        public ExternalProcessStartConfiguration RemoveFileCommand
        {
            get { return _removeFileCommand; }
            set { _removeFileCommand = value; }
        }

        public ExternalProcessStartConfiguration RemoveFolderCommand
        {
            get { return _removeFolderCommand; }
            set { _removeFolderCommand = value; }
        }

        /// <summary>
        /// Command execution is reported as unsupported, while sending folders and removing files
        /// and folders are all reported as supported.
        /// </summary>
        public override bool SupportsCommandExecution
        {
            get { return false; }
        }

        public override bool SupportsSendFolderExecution
        {
            get { return true; }
        }

        public override bool SupportsFileRemovalExecution
        {
            get { return true; }
        }

        public override bool SupportsFolderRemovalExecution
        {
            get { return true; }
        }

        public override string Identifier => "External program";

        public override bool SupportsChmodExecution => false;

        public override bool SupportsFolderBrowsing => false;

        public override bool SupportsDownloadingFromServer => false;

        #endregion
    }
}
