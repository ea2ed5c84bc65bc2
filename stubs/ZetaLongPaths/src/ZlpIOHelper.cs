// Stand-in for ZetaLongPaths: static file and folder operations, done with System.IO.
namespace ZetaLongPaths
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Microsoft.Win32.SafeHandles;
    using ZetaLongPaths.Native;

    public static partial class ZlpIOHelper
    {
        /// <summary>
        /// Paths go to System.IO here as they are, so an over-long path behaves as System.IO treats
        /// it on the running platform. The library instead reaches such paths through the Win32
        /// long path prefix.
        /// </summary>
        public static bool FileExists(string filePath) => !string.IsNullOrEmpty(filePath) && File.Exists(filePath);

        public static bool DirectoryExists(string directoryPath) =>
            !string.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath);

        public static void CreateDirectory(string directoryPath) => Directory.CreateDirectory(directoryPath);

        public static void DeleteDirectory(string directoryPath, bool recursive = false)
        {
            if (Directory.Exists(directoryPath)) Directory.Delete(directoryPath, recursive);
        }

        public static void DeleteDirectoryContents(string directoryPath, bool recursive = true)
        {
            foreach (var file in Directory.GetFiles(directoryPath)) DeleteFile(file);
            if (!recursive) return;
            foreach (var dir in Directory.GetDirectories(directoryPath)) DeleteDirectory(dir, true);
        }

        public static void DeleteFile(string filePath)
        {
            if (!File.Exists(filePath)) return;
            File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
            File.Delete(filePath);
        }

        public static void CopyFile(string sourceFilePath, string destinationFilePath, bool overwriteExisting)
            => File.Copy(sourceFilePath, destinationFilePath, overwriteExisting);

        public static void MoveFile(string sourceFilePath, string destinationFilePath)
            => File.Move(sourceFilePath, destinationFilePath);

        public static long GetFileLength(string filePath) => new FileInfo(filePath).Length;

        public static DateTime GetFileLastWriteTime(string filePath) => File.GetLastWriteTime(filePath);

        public static string ReadAllText(string filePath) => File.ReadAllText(filePath);

        public static string ReadAllText(string filePath, Encoding encoding) => File.ReadAllText(filePath, encoding);

        public static string[] ReadAllLines(string filePath) => File.ReadAllLines(filePath);

        public static byte[] ReadAllBytes(string filePath) => File.ReadAllBytes(filePath);

        public static void WriteAllText(string filePath, string text, Encoding encoding = null)
            => File.WriteAllText(filePath, text, encoding ?? new UTF8Encoding(false));

        public static void WriteAllBytes(string filePath, byte[] bytes) => File.WriteAllBytes(filePath, bytes);

        public static void AppendText(string filePath, string text, Encoding encoding = null)
            => File.AppendAllText(filePath, text, encoding ?? new UTF8Encoding(false));

        public static ZlpFileInfo[] GetFiles(string directoryPath, string pattern = "*",
            SearchOption searchOption = SearchOption.TopDirectoryOnly)
            => Directory.GetFiles(directoryPath, pattern ?? "*", searchOption).Select(f => new ZlpFileInfo(f)).ToArray();

        public static ZlpFileInfo[] GetFiles(string directoryPath, SearchOption searchOption)
            => GetFiles(directoryPath, "*", searchOption);

        public static ZlpDirectoryInfo[] GetDirectories(string directoryPath, string pattern = "*",
            SearchOption searchOption = SearchOption.TopDirectoryOnly)
            => Directory.GetDirectories(directoryPath, pattern ?? "*", searchOption)
                .Select(d => new ZlpDirectoryInfo(d)).ToArray();

        public static ZlpDirectoryInfo[] GetDirectories(string directoryPath, SearchOption searchOption)
            => GetDirectories(directoryPath, "*", searchOption);

        /// <summary>
        /// Opens the file the way CreateFile does and hands out its handle, which owns the file, for the
        /// FileStream the caller wraps around it. Mono's FileStream does not close a handle it was given when
        /// it is disposed (the handle closes when it is collected), so the file is opened to be shared for
        /// reading, writing and deleting: a file the caller is done with never blocks the next writer.
        /// </summary>
        public static SafeFileHandle CreateFileHandle(
            string filePath,
            CreationDisposition creationDisposition,
            Native.FileAccess fileAccess,
            Native.FileShare fileShare,
            bool useAsync = false)
        {
            FileMode mode;
            switch (creationDisposition)
            {
                case CreationDisposition.New: mode = FileMode.CreateNew; break;
                case CreationDisposition.CreateAlways: mode = FileMode.Create; break;
                case CreationDisposition.OpenAlways: mode = FileMode.OpenOrCreate; break;
                case CreationDisposition.TruncateExisting: mode = FileMode.Truncate; break;
                default: mode = FileMode.Open; break;
            }

            // The access flags are reduced here to Read, Write or ReadWrite, so a request with
            // neither read nor write bits set opens the file for reading. The library passes the
            // flags to CreateFile unchanged.
            var read = (fileAccess & (Native.FileAccess.GenericRead | Native.FileAccess.GenericAll)) != 0;
            var write = (fileAccess & (Native.FileAccess.GenericWrite | Native.FileAccess.GenericAll)) != 0;
            var access = read && write ? System.IO.FileAccess.ReadWrite
                : write ? System.IO.FileAccess.Write : System.IO.FileAccess.Read;

            // The fileShare argument is ignored here: this stub always opens the file shared for
            // reading, writing and deleting. The library instead passes the given share mode on to
            // its Win32 CreateFile call.
            var stream = new FileStream(filePath, mode, access,
                System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete, 4096, useAsync);
            // The file now belongs to the handle handed out; this stream must not close it when collected.
            GC.SuppressFinalize(stream);
            return new SafeFileHandle(stream.SafeFileHandle.DangerousGetHandle(), true);
        }
    }
}
