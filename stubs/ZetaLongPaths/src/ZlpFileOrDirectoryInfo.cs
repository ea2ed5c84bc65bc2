// Stand-in for ZetaLongPaths: a path that names either a file or a folder.
namespace ZetaLongPaths
{
    using System;

    public partial class ZlpFileOrDirectoryInfo : IEquatable<ZlpFileOrDirectoryInfo>
    {
        public ZlpFileOrDirectoryInfo(string fullPath)
        {
            FullName = fullPath;
        }

        public ZlpFileOrDirectoryInfo(ZlpFileOrDirectoryInfo other)
        {
            FullName = other?.FullName;
            _isFile = other != null && other._isFile;
            _isDirectory = other != null && other._isDirectory;
        }

        public ZlpFileOrDirectoryInfo(ZlpFileInfo file)
        {
            FullName = file?.FullName;
            _isFile = file != null;
        }

        public ZlpFileOrDirectoryInfo(ZlpDirectoryInfo directory)
        {
            FullName = directory?.FullName;
            _isDirectory = directory != null;
        }

        private readonly bool _isFile;
        private readonly bool _isDirectory;

        public string FullName { get; }

        public string Name => ZlpPathHelper.GetFileNameFromFilePath(FullName?.TrimEnd('\\', '/'));

        /// <summary>True when the path is an existing file, or was given as a file.</summary>
        public bool IsFile => _isFile || (!_isDirectory && ZlpIOHelper.FileExists(FullName));

        /// <summary>True when the path is an existing folder, or was given as a folder.</summary>
        public bool IsDirectory => _isDirectory || (!_isFile && ZlpIOHelper.DirectoryExists(FullName));

        public bool Exists => ZlpIOHelper.FileExists(FullName) || ZlpIOHelper.DirectoryExists(FullName);

        public ZlpFileInfo File => FullName == null ? null : new ZlpFileInfo(FullName);

        public ZlpDirectoryInfo Directory => FullName == null ? null : new ZlpDirectoryInfo(FullName);

        public ZlpDirectoryInfo Parent
        {
            get
            {
                var parent = ZlpPathHelper.GetDirectoryPathNameFromFilePath(FullName);
                return string.IsNullOrEmpty(parent) ? null : new ZlpDirectoryInfo(parent);
            }
        }

        public override string ToString() => FullName;

        public bool Equals(ZlpFileOrDirectoryInfo other) =>
            other != null && string.Equals(FullName, other.FullName, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => Equals(obj as ZlpFileOrDirectoryInfo);

        public override int GetHashCode() => FullName == null ? 0 : FullName.ToLowerInvariant().GetHashCode();
    }
}
