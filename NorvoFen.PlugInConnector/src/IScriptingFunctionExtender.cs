/*
 * A plug-in module whose functions are called by method name with any number of arguments.
 */
namespace NorvoFen.PlugInConnector
{
    public interface IScriptingFunctionExtender : IPlugInModule
    {
        object InvokeMethod(string methodName, params object[] parameters);
    }
}
