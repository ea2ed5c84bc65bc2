/*
 * Forwards the log lines of the file transfer clients to the owning publishing engine as
 * LoggingEventArgs, dropping lines below Level. Each line's level is folded into three engine
 * levels, and its direction is derived from the line's prefix.
 */
using System;
using Rebex;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Helper
{
    /// <summary>
    /// Hands the protocol log of the FTP and SFTP clients to the engine's Logging event.
    /// </summary>
    internal class FtpLogWriter : ILogWriter
    {
        private readonly BasePublishingEngine _owner;

        public FtpLogWriter(BasePublishingEngine owner)
        {
            _owner = owner;
            // Info by default, so lines below Info, such as Debug, are dropped until Level is
            // lowered.
            Level = LogLevel.Info;
        }

        public LogLevel Level { get; set; }

        public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            if (level < Level)
                return;
            // Error and above become Error, levels from Info up to Error become Info, and anything
            // lower becomes Debug; a Debug line, once Level allows it, arrives as Debug.
            _owner.NotifyLogging(new LoggingEventArgs
            {
                Message = message,
                Area = area,
                Level = level >= LogLevel.Error ? LoggingLevel.Error : level >= LogLevel.Info ? LoggingLevel.Info : LoggingLevel.Debug,
                Direction = directionOf(message)
            });
        }

        /// <summary>
        /// The buffer variant forwards only the message text; the data bytes are not logged.
        /// </summary>
        public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
        {
            Write(level, objectType, objectId, area, message);
        }

        /// <summary>
        /// Command lines start with "Command:" or "&gt;", answers with "Response:" or "&lt;".
        /// </summary>
        private static LoggingEventArgs.DirectionType directionOf(string message)
        {
            // Null counts as empty and leading whitespace is ignored, so " > USER" still counts as
            // sent to the server.
            var text = (message ?? string.Empty).TrimStart();
            if (text.StartsWith("Command:", StringComparison.OrdinalIgnoreCase) || text.StartsWith(">"))
                return LoggingEventArgs.DirectionType.ToServer;
            if (text.StartsWith("Response:", StringComparison.OrdinalIgnoreCase) || text.StartsWith("<"))
                return LoggingEventArgs.DirectionType.FromServer;
            return LoggingEventArgs.DirectionType.Informative;
        }
    }
}
