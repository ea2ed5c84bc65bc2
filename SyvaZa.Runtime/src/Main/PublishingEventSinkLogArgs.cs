using System;

namespace SyvaZa.Runtime.Main
{
    /// <summary>
    /// One log line that an engine hands to its event sink.
    /// </summary>
    public class PublishingEventSinkLogArgs : EventArgs
    {
        public string Message { get; set; }

        public string Area { get; set; }

        public LoggingEventArgs.DirectionType Direction { get; set; }

        public LoggingLevel Level { get; set; }

        public object UserState { get; set; }
    }
}
