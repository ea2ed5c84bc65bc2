/*
 * Recursive folder copy with per-file and per-folder filter callbacks, plus checks that classify
 * files and folders as system or hidden; the SMB engine passes those checks as filters to skip
 * such entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using ZetaLongPaths.Native;

namespace SyvaZa.Runtime.Protocols.FileProtocol
{
    internal static class FileHelper
    {
        public static void CopyFolderTree(
            ZlpDirectoryInfo sourceFolderPath,
            ZlpDirectoryInfo destinationFolderPath,
            Func<string, string, bool> onCopyFileAction,
            Func<string, string, bool> onCopyDirectoryAction)
        {
            // Creates the destination, copies the source's files into it with overwrite, then
            // recurses into each subfolder. A null callback copies everything; otherwise the
            // callback gets the source and destination full paths and returns true to copy.
            var destination = destinationFolderPath;
            destination.CheckCreate();

            foreach (var file in sourceFolderPath.GetFiles())
            {
                var name = file.Name;
                var dest = new ZlpFileInfo(ZlpPathHelper.Combine(destination.FullName, name));
                if (onCopyFileAction == null || onCopyFileAction(file.FullName, dest.FullName))
                    ZlpIOHelper.CopyFile(file.FullName, dest.FullName, true);
            }

            foreach (var dir in sourceFolderPath.GetDirectories())
            {
                // Strips the source path prefix from the subfolder path, e.g. "C:\a\b" under
                // "C:\a" leaves "\b", and combines the rest with the destination path.
                var subName = dir.FullName.Substring(sourceFolderPath.FullName.Length);
                var destSubDir = new ZlpDirectoryInfo(ZlpPathHelper.Combine(destination.FullName, subName));
                if (onCopyDirectoryAction == null || onCopyDirectoryAction(dir.FullName, destSubDir.FullName))
                    CopyFolderTree(dir, destSubDir, onCopyFileAction, onCopyDirectoryAction);
            }
        }

        /// <summary>
        /// Extension method: false for null or missing files, true when the System or Hidden
        /// attribute is set, and otherwise true only if the full path equals one of the extra
        /// strings, ignoring case.
        /// </summary>
        public static bool IsSystemOrHiddenFile(this ZlpFileInfo filePath, params string[] additionalSubStringsToMatch)
        {
            if (filePath == null)
                return false;
            if (!filePath.Exists)
                return false;
            var attributes = filePath.Attributes;
            if ((attributes & FileAttributes.System) == FileAttributes.System ||
                (attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                return true;
            if (isSubStringMatch(additionalSubStringsToMatch, filePath.FullName))
                return true;
            return false;
        }

        /// <summary>
        /// Same rules as the file check, applied to a folder.
        /// </summary>
        public static bool IsSystemOrHiddenFolder(
            ZlpDirectoryInfo folderPath,
            params string[] additionalSubStringsToMatch)
        {
            if (folderPath == null)
                return false;
            if (!folderPath.Exists)
                return false;
            var attributes = folderPath.Attributes;
            if ((attributes & FileAttributes.System) == FileAttributes.System ||
                (attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                return true;
            return isSubStringMatch(additionalSubStringsToMatch, folderPath.FullName);
        }

        /// <summary>
        /// Tests whole-string equality, ignoring case, against each entry; a null or empty list or
        /// an empty name gives false.
        /// </summary>
        private static bool isSubStringMatch(ICollection<string> substrings, string name)
        {
            return substrings?.Count > 0 && !string.IsNullOrEmpty(name) &&
                   substrings.Any(substring => string.Compare(
                       substring, name, StringComparison.OrdinalIgnoreCase) == 0);
        }
    }
}
