// Stand-in for ZetaLongPaths: helpers on files, folders and path strings.
namespace ZetaLongPaths
{
    using System;

    public static partial class ZlpExtensions
    {
        public static ZlpDirectoryInfo CombineDirectory(this ZlpDirectoryInfo one, params string[] paths)
            => new ZlpDirectoryInfo(ZlpPathHelper.Combine(Prepend(one.FullName, paths)));

        public static ZlpFileInfo CombineFile(this ZlpDirectoryInfo one, params string[] paths)
            => new ZlpFileInfo(ZlpPathHelper.Combine(Prepend(one.FullName, paths)));

        public static ZlpDirectoryInfo CheckCreate(this ZlpDirectoryInfo folder)
        {
            if (!folder.Exists) folder.Create();
            return folder;
        }

        public static bool EqualsNoCase(this string one, string two)
            => string.Equals(one, two, StringComparison.OrdinalIgnoreCase);

        public static bool EqualsNoCase(this ZlpFileInfo one, string two)
            => one != null && EqualsNoCase(one.FullName, two);

        public static bool EqualsNoCase(this ZlpFileInfo one, ZlpFileInfo two)
            => one != null && two != null && EqualsNoCase(one.FullName, two.FullName);

        public static int CompareNoCase(this string one, string two)
            => string.Compare(one, two, StringComparison.OrdinalIgnoreCase);

        public static bool ContainsNoCase(this string text, string part)
            => text != null && part != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        private static string[] Prepend(string first, string[] rest)
        {
            var all = new string[(rest?.Length ?? 0) + 1];
            all[0] = first;
            rest?.CopyTo(all, 1);
            return all;
        }
    }
}
