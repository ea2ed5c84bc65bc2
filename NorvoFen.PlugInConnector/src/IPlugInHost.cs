/*
 * The services a host offers plug-ins: logging at three levels, object lookup by type or name,
 * method calls by name, a state-change event, and a stop check for asynchronous work.
 */
using System;

namespace NorvoFen.PlugInConnector
{
    public interface IPlugInHost
    {
        void Log(string text);
        void LogWarning(string text);
        void LogError(string text);
        void CheckAsynchronousStopProcessing();
        object GetObjectByType(string typeName);
        object GetObjectByType(Type type);
        object GetObjectByName(string name);
        event EventHandler<HostStateChangedEventArgs> StateChanged;
        object ExecuteMethod(string methodName, params object[] arguments);
        object GetHost();
    }
}
