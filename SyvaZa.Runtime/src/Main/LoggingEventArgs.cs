/*
 * Carries one log line raised through LoggingHandler: its level, the direction of the traffic, an
 * area, a message and an optional caller object.
 */
using System;

namespace SyvaZa.Runtime.Main
{
    public delegate void LoggingHandler(object sender, LoggingEventArgs args);

    public enum LoggingLevel
    {
        None,
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// One line of the protocol log of an engine (what was sent, what the server answered).
    /// </summary>
    public class LoggingEventArgs : EventArgs
    {
        public enum DirectionType
        {
            Unknown,
            ToServer,
            FromServer,
            Informative,
            Other
        }

        /// <summary>
        /// Leaves every property at its default: null strings, LoggingLevel.None and
        /// DirectionType.Unknown, the zero values of both enums.
        /// </summary>
        public LoggingEventArgs()
        {
        }

        public LoggingEventArgs(LoggingLevel level, DirectionType direction, string area, string message)
        {
            Level = level;
            Direction = direction;
            Area = area;
            Message = message;
        }

        public string Message { get; set; }

        public string Area { get; set; }

        public LoggingLevel Level { get; set; }

        public DirectionType Direction { get; set; }

        /// <summary>
        /// Neither constructor sets UserState; it stays null until a caller assigns it.
        /// </summary>
        public object UserState { get; set; }
    }
}
