// Stand-in for ZetaLongPaths: a file given by its path, with its operations done by System.IO.
namespace ZetaLongPaths
{
    using System;
    using System.IO;
    using System.Text;

    public partial class ZlpFileInfo : IZlpFileSystemInfo, IEquatable<ZlpFileInfo>
    {
        public ZlpFileInfo(string path)
        {
            FullName = path;
        }

        public ZlpFileInfo(FileInfo path) : this(path?.FullName)
        {
        }

        public ZlpFileInfo(ZlpFileInfo path) : this(path?.FullName)
        {
        }

        public static ZlpFileInfo FromString(string path) => path == null ? null : new ZlpFileInfo(path);

        public static ZlpFileInfo GetTemp() => new ZlpFileInfo(Path.GetTempFileName());

        public string FullName { get; }

        public string Name => ZlpPathHelper.GetFileNameFromFilePath(FullName);

        public string NameWithoutExtension => ZlpPathHelper.GetFileNameWithoutExtension(FullName);

        public string Extension => ZlpPathHelper.GetExtension(FullName);

        public bool Exists => ZlpIOHelper.FileExists(FullName);

        public long Length => ZlpIOHelper.GetFileLength(FullName);

        public string DirectoryName => ZlpPathHelper.GetDirectoryPathNameFromFilePath(FullName);

        public ZlpDirectoryInfo Directory => new ZlpDirectoryInfo(DirectoryName);

        public Native.FileAttributes Attributes
        {
            get => (Native.FileAttributes)(uint)File.GetAttributes(FullName);
            set => File.SetAttributes(FullName, (System.IO.FileAttributes)(uint)value);
        }

        public DateTime LastWriteTime
        {
            get => ZlpIOHelper.GetFileLastWriteTime(FullName);
            set => File.SetLastWriteTime(FullName, value);
        }

        public DateTime CreationTime => File.GetCreationTime(FullName);

        public DateTime LastAccessTime => File.GetLastAccessTime(FullName);

        public ZlpFileInfo ChangeExtension(string extension)
            => new ZlpFileInfo(ZlpPathHelper.ChangeExtension(FullName, extension));

        public void Refresh()
        {
        }

        public void Delete() => ZlpIOHelper.DeleteFile(FullName);

        public ZlpFileInfo CopyTo(string destinationFilePath, bool overwriteExisting = false)
        {
            ZlpIOHelper.CopyFile(FullName, destinationFilePath, overwriteExisting);
            return new ZlpFileInfo(destinationFilePath);
        }

        public ZlpFileInfo CopyTo(ZlpFileInfo destinationFile, bool overwriteExisting = false)
            => CopyTo(destinationFile.FullName, overwriteExisting);

        public void MoveTo(string destinationFilePath, bool overwriteExisting = false)
        {
            if (overwriteExisting) ZlpIOHelper.DeleteFile(destinationFilePath);
            ZlpIOHelper.MoveFile(FullName, destinationFilePath);
        }

        public void MoveTo(ZlpFileInfo destinationFile, bool overwriteExisting = false)
            => MoveTo(destinationFile.FullName, overwriteExisting);

        public string ReadAllText() => ZlpIOHelper.ReadAllText(FullName);

        public string ReadAllText(Encoding encoding) => ZlpIOHelper.ReadAllText(FullName, encoding);

        public string[] ReadAllLines() => ZlpIOHelper.ReadAllLines(FullName);

        public byte[] ReadAllBytes() => ZlpIOHelper.ReadAllBytes(FullName);

        public void WriteAllText(string text, Encoding encoding = null) => ZlpIOHelper.WriteAllText(FullName, text, encoding);

        public void WriteAllBytes(byte[] bytes) => ZlpIOHelper.WriteAllBytes(FullName, bytes);

        public void AppendText(string text, Encoding encoding = null) => ZlpIOHelper.AppendText(FullName, text, encoding);

        public FileStream OpenRead() => new FileStream(FullName, FileMode.Open, FileAccess.Read, FileShare.Read);

        public override string ToString() => FullName;

        public bool Equals(ZlpFileInfo other) =>
            other != null && string.Equals(FullName, other.FullName, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => Equals(obj as ZlpFileInfo);

        public override int GetHashCode() => FullName == null ? 0 : FullName.ToLowerInvariant().GetHashCode();
    }
}
