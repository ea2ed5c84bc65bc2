// Stand-in for ZetaLongPaths (part): the path of a folder relative to another one.
namespace ZetaLongPaths
{
    public static partial class ZlpExtensions
    {
        /// <summary>The folder's path relative to <paramref name="basePath"/> (e.g. "Layouts\Blue").</summary>
        public static string MakeRelativeTo(this ZlpDirectoryInfo folder, ZlpDirectoryInfo basePath)
            => ZlpPathHelper.GetRelativePath(basePath.FullName, folder.FullName);
    }
}
