using ZetaLongPaths;

namespace SyvaZa.Runtime.Helper
{
    /// <summary>
    /// Path helpers for turning a Windows drive path into a cygwin one ("C:\site\" becomes
    /// "/cygdrive/C/site/").
    /// </summary>
    internal static class PathHelper
    {
        public static bool IsDriveLetterPath(string path)
        {
            return !string.IsNullOrEmpty(path) && path.Length >= 2 && char.IsLetter(path[0]) && path[1] == ':';
        }

        /// <summary>"C:" of "C:\site\index.html".</summary>
        public static string GetDrive(string path)
        {
            return IsDriveLetterPath(path) ? path.Substring(0, 2) : string.Empty;
        }

        /// <summary>The folder part without the drive, with its trailing separator: "\site\" of "C:\site\index.html".</summary>
        public static string GetDirectory(string path)
        {
            var withoutDrive = IsDriveLetterPath(path) ? path.Substring(2) : path ?? string.Empty;
            var index = withoutDrive.LastIndexOfAny(new[] { '\\', '/' });
            return index < 0 ? string.Empty : withoutDrive.Substring(0, index + 1);
        }

        public static string ConvertBackSlashsToForwardSlashs(string path) => ZlpPathHelper.ConvertBackSlashsToForwardSlashs(path);

        public static string CombineVirtual(params string[] paths) => ZlpPathHelper.CombineVirtual(paths);
    }
}
