// Stand-in for ZetaLongPaths: what files and folders have in common.
namespace ZetaLongPaths
{
    public partial interface IZlpFileSystemInfo
    {
        string FullName { get; }

        string Name { get; }

        bool Exists { get; }
    }
}
