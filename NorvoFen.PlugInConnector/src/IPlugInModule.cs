/*
 * The shared base of plug-in modules: a write-only Host, the owning assembly, an active flag, a
 * name and Initialize.
 */
namespace NorvoFen.PlugInConnector
{
    public interface IPlugInModule
    {
        IPlugInHost Host { set; }
        IPlugInAssembly Assembly { get; }
        bool IsActive { get; }
        string Name { get; }
        void Initialize();
    }
}
