/*
 * Abstract engine that every publishing protocol derives from. Each public operation, such as
 * Open, SendFile or Close, forwards to a protected Do* method that the protocol implements, and
 * those methods read settings that Configure stored. Logging goes two ways, through the Logging
 * event in NotifyLogging and through the event sink in LogToSink. Both are gated by LoggingEnabled
 * and stamped with LoggingUserState. Directory browsing switches that gate for its duration
 * according to an app setting. Disposal, explicit or through the finalizer, calls DoClose, so
 * protocol cleanup runs even when Close was never called.
 */
using System;
using System.Configuration;
using Rebex;
using SyvaZa.Runtime.Main;

namespace SyvaZa.Runtime.Protocols.Base
{
    public abstract class BasePublishingEngine : IDisposable
    {
        /// <summary>
        /// Only the first engine created in the process applies the Rebex license key; later
        /// constructors skip it because the static flag is already set.
        /// </summary>
        protected BasePublishingEngine()
        {
            if (!_rebexInitialized)
            {
                _rebexInitialized = true;
                var key = "YOUR_REBEX_LICENSE_KEY"
                    .Trim();
                // A blank key leaves the library's licensing untouched.
                if (!string.IsNullOrWhiteSpace(key))
                {
                    Licensing.Key = key;
                }
            }
        }
        
        /// <summary>
        /// Receives upload progress and log callbacks; it may be null, so callers check it before
        /// each use.
        /// </summary>
        internal IPublishingEventSink Sink { get; set; }
        private static bool _rebexInitialized;

        /// <summary>
        /// Holds the protocol settings; subclasses can shadow it with a typed property and fill it
        /// in Configure.
        /// </summary>
        public BasePublishingConfiguration Configuration { get; set; }

        /// <summary>
        /// Subclasses cast the settings to their own configuration type, so passing another
        /// protocol's configuration fails here.
        /// </summary>
        public abstract void Configure(BasePublishingConfiguration configuration);
        /// <summary>
        /// Template methods: each public operation below forwards to exactly one of these.
        /// </summary>
        protected abstract object DoGetImplementation();
        protected abstract OpenResult DoOpen(OpenInformation information);
        protected abstract SendFileResult DoSendFile(SendFileInformation information);
        protected abstract SendFolderResult DoSendFolder(SendFolderInformation information);
        protected abstract DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information);
        protected abstract DownloadFileResult DoDownloadFile(DownloadFileInformation information);
        protected abstract BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information);
        protected abstract RemoveFileResult DoRemoveFile(RemoveFileInformation information);
        protected abstract FileExistsResult DoFileExists(FileExistsInformation information);
        protected abstract RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information);
        protected abstract ChmodResult DoChmod(ChmodInformation information);
        protected abstract ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information);
        protected abstract CloseResult DoClose(CloseInformation information);

        /// <summary>
        /// Attached as UserState to every log event raised by NotifyLogging and LogToSink.
        /// </summary>
        public object LoggingUserState { get; set; }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IDisposable reference or a
        /// using block. Suppressing finalization first stops the finalizer from running DoDispose a
        /// second time.
        /// </summary>
        void IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
            DoDispose();
        }

        /// <summary>
        /// Returns the protocol's underlying client object; the SMB engine returns null.
        /// </summary>
        public object GetImplementation()
        {
            return DoGetImplementation();
        }

        public OpenResult Open(OpenInformation information)
        {
            return DoOpen(information);
        }

        public SendFileResult SendFile(SendFileInformation information)
        {
            return DoSendFile(information);
        }

        public SendFolderResult SendFolder(SendFolderInformation information)
        {
            return DoSendFolder(information);
        }

        public DownloadFolderResult DownloadFolder(DownloadFolderInformation information)
        {
            return DoDownloadFolder(information);
        }

        public DownloadFileResult DownloadFile(DownloadFileInformation information)
        {
            return DoDownloadFile(information);
        }

        public BrowseFolderChildFoldersResult BrowseFolderChildFolders(
            BrowseFolderChildFoldersInformation information)
        {
            // Saves the current logging flag, applies the browsing setting while listing, and
            // restores the flag in finally even when browsing throws; by default this turns
            // logging off for directory listings.
            var lo = LoggingEnabled;
            LoggingEnabled = DisabledLoggingState;
            try
            {
                return DoBrowseFolderChildFolders(information);
            }
            finally
            {
                LoggingEnabled = lo;
            }
        }

        public RemoveFileResult RemoveFile(RemoveFileInformation information)
        {
            return DoRemoveFile(information);
        }

        public FileExistsResult FileExists(FileExistsInformation information)
        {
            return DoFileExists(information);
        }

        public RemoveFolderResult RemoveFolder(RemoveFolderInformation information)
        {
            return DoRemoveFolder(information);
        }

        public ExecuteCommandResult ExecuteCommand(ExecuteCommandInformation information)
        {
            return DoExecuteCommand(information);
        }

        public ChmodResult Chmod(ChmodInformation information)
        {
            return DoChmod(information);
        }

        public CloseResult Close(CloseInformation information)
        {
            return DoClose(information);
        }

        public event LoggingHandler Logging;

        /// <summary>
        /// Gate for both NotifyLogging and LogToSink; it starts as true and is switched temporarily
        /// only while folders are browsed.
        /// </summary>
        protected internal bool LoggingEnabled { get; protected set; } = true;

        internal void NotifyLogging(LoggingEventArgs args)
        {
            if (!LoggingEnabled)
            {
                return; // This causes the rest of method to skip - also notifying Logging handler...
            }

            // Send incoming information to logging writer:
            var logging = Logging;
            // The handler was copied to a local, so an unsubscribe between the null check and the
            // call cannot lead to invoking null.
            if (logging != null)
            {
                // UserState is overwritten on the caller's args object before any handler sees it.
                args.UserState = LoggingUserState;
                logging(this, args);
            }
        }

        internal void LogToSink(string message, string area, LoggingLevel level, LoggingEventArgs.DirectionType direction)
        {
            if (!LoggingEnabled)
                return;
            if (Sink != null)
            {
                // A new args object is built for each message and carries LoggingUserState, as
                // NotifyLogging does.
                var args = new PublishingEventSinkLogArgs()
                {
                    Message = message,
                    Area = area,
                    Direction = direction,
                    Level = level,
                    UserState = LoggingUserState
                };
                Sink?.OnLog(this, args);
            }
        }

        /// <summary>
        /// Gives the value LoggingEnabled should take while browsing: the app setting
        /// "publishing.disableLoggingForDirectoryBrowsing" parsed as a bool and then inverted. A
        /// missing or unparsable value counts as true, so logging goes off; "false" yields true and
        /// logging stays on. The setting is read again on every call.
        /// </summary>
        private static bool DisabledLoggingState
        {
            get
            {
                var defaultV = true;
                var doDisableLog = defaultV;
                bool fromConfig;
                if (bool.TryParse(ConfigurationManager.AppSettings["publishing.disableLoggingForDirectoryBrowsing"],
                        out fromConfig))
                    doDisableLog = fromConfig;
                return !doDisableLog;
            }
        }

        /// <summary>
        /// Runs the same cleanup as Dispose when the engine is collected without having been
        /// disposed.
        /// </summary>
        ~BasePublishingEngine()
        {
            DoDispose();
        }

        protected virtual void DoDispose()
        {
            // Clean up for each protocol specific Production Publishing engine -
            // this guarantees that final clean up steps will be executed
            // even if the client doesn't remember to call Close().

            try
            {
                // A fresh CloseInformation is passed because no caller request exists at disposal
                // time.
                DoClose(new CloseInformation());
            }
            catch (Exception ex)
            {
                // Exceptions are logged to the sink at Info level and swallowed, so a failed close
                // does not propagate out of disposal or finalization.
                LogToSink("Silently catching exception when trying to dispose.", "Data transfer",
                    LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
                LogToSink(ex.Message, "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.FromServer);
            }
        }

        /// <summary>
        /// Lets an app setting redirect Rebex logging. When "rebex.alternativeLogFilePath" is set,
        /// a new Debug-level file writer for that path replaces the given writer. Otherwise the
        /// given writer is returned unchanged, null included.
        /// </summary>
        protected ILogWriter CheckSetLogWriter(ILogWriter logWriter)
        {
            var logFilePath = ConfigurationManager.AppSettings["rebex.alternativeLogFilePath"];
            if (!string.IsNullOrEmpty(logFilePath))
            {
                var alternativeLogWriter = new FileLogWriter(logFilePath, LogLevel.Debug);
                return alternativeLogWriter;
            }

            return logWriter;
        }
    }
}
