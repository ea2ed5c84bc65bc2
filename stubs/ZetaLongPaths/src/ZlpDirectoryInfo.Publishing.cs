// Stand-in for ZetaLongPaths: the members of ZlpDirectoryInfo that the publishing engines (004) call.
namespace ZetaLongPaths
{
    using System;

    public partial class ZlpDirectoryInfo
    {
        /// <summary>Whether this folder is the folder at <paramref name="path"/>, ignoring case and a trailing separator.</summary>
        public bool EqualsNoCase(string path)
            => path != null && string.Equals(FullName.TrimEnd('\\', '/'),
                ZlpPathHelper.GetFullPath(path).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase);
    }
}
