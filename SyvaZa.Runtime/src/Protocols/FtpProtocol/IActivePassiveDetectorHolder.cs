using Rebex.Net;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    internal delegate void ActivePassiveGuardDelegate();

    /// <summary>
    /// What the active/passive guard needs of the engine it guards.
    /// </summary>
    internal interface IActivePassiveDetectorHolder
    {
        PassiveMode CurrentPassiveMode { get; set; }

        PassiveMode OriginalPassiveMode { get; }

        Ftp Ftp { get; }

        void LogToSink(string message, string area, LoggingLevel level, LoggingEventArgs.DirectionType direction);
    }
}
