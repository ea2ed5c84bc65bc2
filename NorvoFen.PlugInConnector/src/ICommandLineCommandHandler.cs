/*
 * A plug-in module that receives a command-line command string and returns a bool.
 */
namespace NorvoFen.PlugInConnector
{
    public interface ICommandLineCommandHandler : IPlugInModule
    {
        bool HandleCommand(string command);
    }
}
