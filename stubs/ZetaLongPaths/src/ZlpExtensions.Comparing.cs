// Stand-in for ZetaLongPaths: comparing paths and path strings without regard to case, copying
// and moving folder trees.
namespace ZetaLongPaths
{
    using System;
    using System.IO;
    using System.Linq;

    public static partial class ZlpExtensions
    {
        public static bool EqualsNoCase(this ZlpDirectoryInfo one, ZlpDirectoryInfo two)
            => one != null && two != null && EqualsNoCase(trimSeparators(one.FullName), trimSeparators(two.FullName));

        /// <summary>Whether the folder is <paramref name="parent"/> or lies below it.</summary>
        public static bool StartsWith(this ZlpDirectoryInfo folder, ZlpDirectoryInfo parent)
        {
            if (folder == null || parent == null) return false;
            var path = trimSeparators(folder.FullName);
            var parentPath = trimSeparators(parent.FullName);
            return EqualsNoCase(path, parentPath) ||
                   path.StartsWith(parentPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        public static bool StartsWithNoCase(this string text, string start)
            => text != null && start != null && text.StartsWith(start, StringComparison.OrdinalIgnoreCase);

        public static bool EndsWithAnyNoCase(this string text, params string[] ends)
            => ends != null && ends.Any(e => EndsWithNoCase(text, e));

        /// <summary>The value as text; null stays null.</summary>
        public static string ToStringOrDefault(this object value)
            => value?.ToString();

        /// <summary>Moves the folder; with <paramref name="overwrite"/> an existing destination is deleted first.</summary>
        public static void MoveTo(this ZlpDirectoryInfo folder, ZlpDirectoryInfo destination, bool overwrite)
        {
            if (overwrite && destination.Exists) destination.Delete(true);
            folder.MoveTo(destination);
        }

        /// <summary>Copies the folder's files and sub folders into <paramref name="destination"/>; a file that cannot be copied is left out.</summary>
        public static void CopyFolderTreeErrorTolerant(this ZlpDirectoryInfo source, ZlpDirectoryInfo destination)
        {
            if (!source.Exists) return;
            if (!destination.Exists) destination.Create();

            foreach (var file in source.GetFiles())
            {
                try
                {
                    file.CopyTo(destination.CombineFile(file.Name), true);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }

            foreach (var child in source.GetDirectories())
            {
                CopyFolderTreeErrorTolerant(child, destination.CombineDirectory(child.Name));
            }
        }

        private static string trimSeparators(string path)
            => (path ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    }
}
