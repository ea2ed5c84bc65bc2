// Stand-in for ZetaLongPaths: file operations that never throw; a failure is swallowed and the caller goes on.
namespace ZetaLongPaths
{
    using System;

    public static partial class ZlpSafeFileOperations
    {
        public static bool SafeFileExists(string filePath)
        {
            try { return ZlpIOHelper.FileExists(filePath); }
            catch (Exception) { return false; }
        }

        public static bool SafeFileExists(ZlpFileInfo file) => file != null && SafeFileExists(file.FullName);

        public static bool SafeDirectoryExists(string folderPath)
        {
            try { return ZlpIOHelper.DirectoryExists(folderPath); }
            catch (Exception) { return false; }
        }

        public static bool SafeDirectoryExists(ZlpDirectoryInfo folder) => folder != null && SafeDirectoryExists(folder.FullName);

        public static void SafeDeleteFile(string filePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath)) ZlpIOHelper.DeleteFile(filePath);
            }
            catch (Exception)
            {
            }
        }

        public static void SafeDeleteFile(ZlpFileInfo file)
        {
            if (file != null) SafeDeleteFile(file.FullName);
        }

        public static void SafeDeleteDirectory(string folderPath)
        {
            try
            {
                if (!string.IsNullOrEmpty(folderPath)) ZlpIOHelper.DeleteDirectory(folderPath, true);
            }
            catch (Exception)
            {
            }
        }

        public static void SafeDeleteDirectory(ZlpDirectoryInfo folder)
        {
            if (folder != null) SafeDeleteDirectory(folder.FullName);
        }

        public static void SafeDeleteDirectoryContents(string folderPath)
        {
            try
            {
                if (ZlpIOHelper.DirectoryExists(folderPath)) ZlpIOHelper.DeleteDirectoryContents(folderPath, true);
            }
            catch (Exception)
            {
            }
        }

        public static void SafeDeleteDirectoryContents(ZlpDirectoryInfo folder)
        {
            if (folder != null) SafeDeleteDirectoryContents(folder.FullName);
        }

        public static void SafeCopyFile(string sourcePath, string destinationPath, bool overwrite = true)
        {
            try
            {
                if (string.IsNullOrEmpty(sourcePath) || string.IsNullOrEmpty(destinationPath)) return;
                ZlpIOHelper.CopyFile(sourcePath, destinationPath, overwrite);
            }
            catch (Exception)
            {
            }
        }

        public static void SafeCopyFile(ZlpFileInfo source, string destinationPath, bool overwrite = true)
            => SafeCopyFile(source?.FullName, destinationPath, overwrite);

        public static void SafeCopyFile(string sourcePath, ZlpFileInfo destination, bool overwrite = true)
            => SafeCopyFile(sourcePath, destination?.FullName, overwrite);

        public static void SafeCopyFile(ZlpFileInfo source, ZlpFileInfo destination, bool overwrite = true)
            => SafeCopyFile(source?.FullName, destination?.FullName, overwrite);
    }
}
