// Stand-in for ZetaLongPaths (part): the folder a file-or-folder path stands for, and its safe existence check.
namespace ZetaLongPaths
{
    public partial class ZlpFileOrDirectoryInfo
    {
        /// <summary>The folder itself, or the folder of the file.</summary>
        public ZlpDirectoryInfo EffectiveDirectory => FullName == null ? null : IsFile ? File.Directory : Directory;
    }

    public static partial class ZlpSafeFileExtensions
    {
        public static bool SafeExists(this ZlpFileOrDirectoryInfo path)
            => path != null && (ZlpSafeFileOperations.SafeFileExists(path.File) || ZlpSafeFileOperations.SafeDirectoryExists(path.Directory));
    }
}
