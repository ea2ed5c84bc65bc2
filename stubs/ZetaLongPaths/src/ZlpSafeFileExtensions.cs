// Stand-in for ZetaLongPaths: the never-throwing operations as extension methods on files and folders.
namespace ZetaLongPaths
{
    public static partial class ZlpSafeFileExtensions
    {
        public static void SafeDelete(this ZlpFileInfo file) => ZlpSafeFileOperations.SafeDeleteFile(file);

        public static void SafeDelete(this ZlpDirectoryInfo folder) => ZlpSafeFileOperations.SafeDeleteDirectory(folder);

        public static void SafeDeleteContents(this ZlpDirectoryInfo folder)
            => ZlpSafeFileOperations.SafeDeleteDirectoryContents(folder);

        public static bool SafeExists(this ZlpFileInfo file) => ZlpSafeFileOperations.SafeFileExists(file);

        public static bool SafeExists(this ZlpDirectoryInfo folder) => ZlpSafeFileOperations.SafeDirectoryExists(folder);
    }
}
