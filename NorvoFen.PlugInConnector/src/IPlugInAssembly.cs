/*
 * Describes a plug-in assembly: its name, its reflection Assembly, an active flag, a documentation
 * link, Initialize and a write-only Host.
 */
using System.Reflection;
namespace NorvoFen.PlugInConnector
{
    public interface IPlugInAssembly
    {
        string Name { get; }
        void Initialize();
        Assembly Assembly { get; }
        IPlugInHost Host { set; }
        bool IsActive { get; }
        string DocumentationUrl { get; }
    }
}
