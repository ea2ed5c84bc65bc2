// Stand-in for ZetaLongPaths: a folder given by its path, with its operations done by System.IO.
namespace ZetaLongPaths
{
    using System;
    using System.IO;
    using System.Linq;

    public partial class ZlpDirectoryInfo : IZlpFileSystemInfo, IEquatable<ZlpDirectoryInfo>
    {
        public ZlpDirectoryInfo(string path)
        {
            FullName = path;
        }

        public ZlpDirectoryInfo(DirectoryInfo path) : this(path?.FullName)
        {
        }

        public ZlpDirectoryInfo(ZlpDirectoryInfo path) : this(path?.FullName)
        {
        }

        public static ZlpDirectoryInfo FromString(string path) => path == null ? null : new ZlpDirectoryInfo(path);

        public static ZlpDirectoryInfo GetTemp() => new ZlpDirectoryInfo(ZlpPathHelper.GetTempDirectoryPath());

        public static ZlpDirectoryInfo GetFolderPath(Environment.SpecialFolder specialFolder)
            => new ZlpDirectoryInfo(Environment.GetFolderPath(specialFolder));

        public string FullName { get; }

        public string Name => ZlpPathHelper.GetFileNameFromFilePath(FullName.Length > 1 ? FullName.TrimEnd('\\', '/') : FullName);

        public bool Exists => ZlpIOHelper.DirectoryExists(FullName);

        public bool IsEmpty => !GetFiles().Any() && !GetDirectories().Any();

        public ZlpDirectoryInfo Parent
        {
            get
            {
                var parent = ZlpPathHelper.GetDirectoryPathNameFromFilePath(FullName);
                return string.IsNullOrEmpty(parent) ? null : new ZlpDirectoryInfo(parent);
            }
        }

        public Native.FileAttributes Attributes
        {
            get => (Native.FileAttributes)(uint)File.GetAttributes(FullName);
            set => File.SetAttributes(FullName, (System.IO.FileAttributes)(uint)value);
        }

        public DateTime LastWriteTime => Directory.GetLastWriteTime(FullName);

        public DateTime CreationTime => Directory.GetCreationTime(FullName);

        public void Refresh()
        {
        }

        public void Create() => ZlpIOHelper.CreateDirectory(FullName);

        public void Delete() => Delete(false);

        public void Delete(bool recursive) => ZlpIOHelper.DeleteDirectory(FullName, recursive);

        public void DeleteContents(bool recursive = true) => ZlpIOHelper.DeleteDirectoryContents(FullName, recursive);

        public void MoveTo(string destinationFolderPath) => Directory.Move(FullName, destinationFolderPath);

        public void MoveTo(ZlpDirectoryInfo destinationFolder) => MoveTo(destinationFolder.FullName);

        public ZlpFileInfo[] GetFiles() => GetFiles("*");

        public ZlpFileInfo[] GetFiles(string pattern) => ZlpIOHelper.GetFiles(FullName, pattern);

        public ZlpFileInfo[] GetFiles(SearchOption searchOption) => ZlpIOHelper.GetFiles(FullName, "*", searchOption);

        public ZlpFileInfo[] GetFiles(string pattern, SearchOption searchOption)
            => ZlpIOHelper.GetFiles(FullName, pattern, searchOption);

        public ZlpDirectoryInfo[] GetDirectories() => GetDirectories("*");

        public ZlpDirectoryInfo[] GetDirectories(string pattern) => ZlpIOHelper.GetDirectories(FullName, pattern);

        public ZlpDirectoryInfo[] GetDirectories(SearchOption searchOption)
            => ZlpIOHelper.GetDirectories(FullName, "*", searchOption);

        public ZlpDirectoryInfo[] GetDirectories(string pattern, SearchOption searchOption)
            => ZlpIOHelper.GetDirectories(FullName, pattern, searchOption);

        public override string ToString() => FullName;

        public bool Equals(ZlpDirectoryInfo other) =>
            other != null && string.Equals(
                ZlpPathHelper.SetBackSlashEnd(FullName, false), ZlpPathHelper.SetBackSlashEnd(other.FullName, false),
                StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => Equals(obj as ZlpDirectoryInfo);

        public override int GetHashCode() =>
            FullName == null ? 0 : ZlpPathHelper.SetBackSlashEnd(FullName, false).ToLowerInvariant().GetHashCode();
    }
}
