// Stand-in for ZetaLongPaths: path string helpers over System.IO. Both '\' and '/' count as separators,
// so paths written the Windows way work under mono on Linux too.
namespace ZetaLongPaths
{
    using System;
    using System.IO;
    using System.Linq;

    public static partial class ZlpPathHelper
    {
        private static readonly char[] Separators = { '\\', '/' };

        private static bool IsSeparator(char c) => c == '\\' || c == '/';

        public static string Combine(params string[] paths)
        {
            if (paths == null || paths.Length == 0) return string.Empty;

            var result = paths[0] ?? string.Empty;
            for (var i = 1; i < paths.Length; i++)
            {
                var part = paths[i];
                if (string.IsNullOrEmpty(part)) continue;
                if (result.Length == 0) { result = part; continue; }

                part = part.TrimStart(Separators);
                result = IsSeparator(result[result.Length - 1])
                    ? result + part
                    : result + Path.DirectorySeparatorChar + part;
            }
            return result;
        }

        public static ZlpDirectoryInfo CombineDirectory(params string[] paths) => new ZlpDirectoryInfo(Combine(paths));

        public static ZlpFileInfo CombineFile(params string[] paths) => new ZlpFileInfo(Combine(paths));

        /// <summary>Joins URL/virtual path parts with forward slashes.</summary>
        public static string CombineVirtual(params string[] paths)
        {
            if (paths == null || paths.Length == 0) return string.Empty;

            var result = paths[0] ?? string.Empty;
            for (var i = 1; i < paths.Length; i++)
            {
                var part = paths[i];
                if (string.IsNullOrEmpty(part)) continue;
                part = part.Replace('\\', '/');
                if (result.Length == 0) { result = part; continue; }
                if (result.EndsWith("://")) { result += part; continue; }

                result = result.TrimEnd('/') + "/" + part.TrimStart('/');
            }
            return result;
        }

        public static string GetFileNameFromFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return filePath;
            var pos = filePath.LastIndexOfAny(Separators);
            return pos < 0 ? filePath : filePath.Substring(pos + 1);
        }

        public static string GetNameWithExtension(string filePath) => GetFileNameFromFilePath(filePath);

        public static string GetNameWithoutExtension(string filePath) => GetFileNameWithoutExtension(filePath);

        public static string GetFileNameWithoutExtension(string filePath)
        {
            var name = GetFileNameFromFilePath(filePath);
            if (string.IsNullOrEmpty(name)) return name;
            var pos = name.LastIndexOf('.');
            return pos < 0 ? name : name.Substring(0, pos);
        }

        public static string GetExtension(string filePath)
        {
            var name = GetFileNameFromFilePath(filePath);
            if (string.IsNullOrEmpty(name)) return string.Empty;
            var pos = name.LastIndexOf('.');
            return pos < 0 ? string.Empty : name.Substring(pos);
        }

        public static string ChangeExtension(string filePath, string extension)
        {
            var dir = GetDirectoryPathNameFromFilePath(filePath);
            var name = GetFileNameWithoutExtension(filePath);
            if (!string.IsNullOrEmpty(extension) && !extension.StartsWith(".")) extension = "." + extension;
            var newName = name + (extension ?? string.Empty);
            return string.IsNullOrEmpty(dir) ? newName : Combine(dir, newName);
        }

        public static string GetDirectoryPathNameFromFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return filePath;
            var trimmed = filePath.Length > 1 ? filePath.TrimEnd(Separators) : filePath;
            var pos = trimmed.LastIndexOfAny(Separators);
            if (pos < 0) return string.Empty;
            if (pos == 0) return trimmed.Substring(0, 1);
            return trimmed.Substring(0, pos);
        }

        /// <summary>The name of the folder the file (or folder) lies in.</summary>
        public static string GetDirectoryNameOnlyFromFilePath(string filePath)
            => GetFileNameFromFilePath(GetDirectoryPathNameFromFilePath(filePath));

        public static string GetDriveOrShareAndDirectory(string path) => GetDirectoryPathNameFromFilePath(path);

        public static string GetPathRoot(string path) => Path.GetPathRoot(path);

        public static bool IsAbsolutePath(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path.StartsWith(@"\\") || IsSeparator(path[0])) return true;
            return path.Length >= 2 && path[1] == ':';
        }

        /// <summary>
        /// Path.GetFullPath brings the path rules and length limits of the running .NET runtime.
        /// ZetaLongPaths instead resolves the name through the Win32 GetFullPathName call so that
        /// paths beyond MAX_PATH work. GetRelativePath inherits the same limits here.
        /// </summary>
        public static string GetFullPath(string path) => Path.GetFullPath(path);

        public static string GetTempDirectoryPath() => Path.GetTempPath();

        public static string GetTempFilePath(string extension = null)
        {
            if (!string.IsNullOrEmpty(extension) && !extension.StartsWith(".")) extension = "." + extension;
            return Combine(GetTempDirectoryPath(), Guid.NewGuid().ToString("N") + (extension ?? ".tmp"));
        }

        /// <summary>The path of <paramref name="pathToMakeRelative"/> relative to <paramref name="basePath"/>.</summary>
        public static string GetRelativePath(string basePath, string pathToMakeRelative)
        {
            var baseParts = GetFullPath(basePath).Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            var fullParts = GetFullPath(pathToMakeRelative).Split(Separators, StringSplitOptions.RemoveEmptyEntries);

            var common = 0;
            while (common < baseParts.Length && common < fullParts.Length &&
                   string.Equals(baseParts[common], fullParts[common], StringComparison.OrdinalIgnoreCase))
            {
                common++;
            }

            var parts = Enumerable.Repeat("..", baseParts.Length - common).Concat(fullParts.Skip(common));
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        /// <summary>Adds (or, with false, removes) a trailing directory separator.</summary>
        public static string SetBackSlashEnd(string path, bool setSlash = true)
        {
            if (path == null) return null;
            if (setSlash)
                return path.Length > 0 && IsSeparator(path[path.Length - 1]) ? path : path + Path.DirectorySeparatorChar;
            return path.TrimEnd(Separators);
        }

        /// <summary>Adds (or, with false, removes) a leading directory separator.</summary>
        public static string SetBackSlashBegin(string path, bool setSlash = true)
        {
            if (path == null) return null;
            if (setSlash)
                return path.Length > 0 && IsSeparator(path[0]) ? path : Path.DirectorySeparatorChar + path;
            return path.TrimStart(Separators);
        }

        public static string SetForwardSlashBegin(string path, bool setSlash = true)
        {
            if (path == null) return null;
            if (setSlash) return path.StartsWith("/") ? path : "/" + path;
            return path.TrimStart('/');
        }

        public static string ConvertBackSlashsToForwardSlashs(string path) => path?.Replace('\\', '/');

        public static string ConvertForwardSlashsToBackSlashs(string path) => path?.Replace('/', '\\');
    }
}
