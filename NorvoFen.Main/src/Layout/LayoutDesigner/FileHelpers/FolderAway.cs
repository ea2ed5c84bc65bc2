/*
 * Copies a folder tree into a fresh, uniquely named temporary folder, and can later copy it back,
 * check the result and delete the temporary copy. The temporary folder goes under the loaded
 * project's "temp" subfolder when the project's base folder exists, and under the system temp
 * folder otherwise. PushAway returns a FolderAway holding both paths, and Pop or Clear must be
 * called with it afterwards. Failures in pushing or popping come back as a plain Exception whose
 * Data carries the source and destination paths.
 */
using System;
using System.IO;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;
using EltaTor.Logging;

namespace NorvoFen.Main.Layout.LayoutDesigner.FileHelpers
{
    public sealed class FolderAway
    {
        public ZlpDirectoryInfo OriginalFolder { get; set; }
        public ZlpDirectoryInfo TempFolder { get; set; }
    }

    public static class FolderAwayExtensions
    {
        public static FolderAway PushAway(this ZlpDirectoryInfo folder)
        {
            WebProject project = MainHost.Instance.Project;
            ZlpDirectoryInfo tempFolderBase = (project != null && project.IsLoaded && project.BaseFolderPath.SafeExists()) ? project.BaseFolderPath.CombineDirectory("temp") :
                ZlpDirectoryInfo.GetTemp();
            
            // Example: pushing a folder named "images" creates "ZP-folder-away-" plus 32 hex
            // digits (the "N" GUID format has no hyphens) plus "-images", so pushing the same
            // folder twice never uses the same target.
            ZlpDirectoryInfo tempFolder = tempFolderBase.CombineDirectory(string.Format("ZP-folder-away-{0:N}-{1}", Guid.NewGuid(), folder.Name)).CheckCreate();
            FolderAway away = new FolderAway() { TempFolder = tempFolder, OriginalFolder = folder };

            LogCentral.Current.Info(string.Format("Pushing-away folder „{0}“ to „{1}“.",
                away.OriginalFolder, away.TempFolder));

            try
            {
                // The original folder is copied, not moved, so it stays in place while the copy
                // exists.
                away.OriginalFolder.CopyFolderTreeErrorTolerant(away.TempFolder);
            }
            catch (Exception exp)
            {
                // The original exception is kept as InnerException, but the thrown type is always
                // plain Exception, so callers that catch specific IO exception types will not
                // match it.
                Exception newExp = new Exception(exp.Message, exp);
                newExp.Data["Source folder path"] = away.OriginalFolder.FullName;
                newExp.Data["Destination folder path"] = away.TempFolder.FullName;
                throw newExp;
            }

            return away;
        }
        public static void Pop(this FolderAway away)
        {
            LogCentral.Current.Info(string.Format("Popping-back folder „{0}“ back to „{1}“.",
                away.TempFolder, away.OriginalFolder));

            try
            {
                away.TempFolder.CopyFolderTreeErrorTolerant(away.OriginalFolder);
                // This throws if any temporary file is missing or has a different length in the
                // original folder, so the next line runs only after a complete restore.
                CheckAllFilesCopied(away.TempFolder, away.OriginalFolder);
                // Reached only after the check passes, so a failed restore leaves the temporary
                // copy on disk.
                away.Clear();
            }
            catch (Exception exp)
            {
                Exception newExp = new Exception(exp.Message, exp);
                newExp.Data["Source folder path"] = away.TempFolder.FullName;
                newExp.Data["Destination folder path"] = away.OriginalFolder.FullName;
                throw newExp;
            }
        }
        /// <summary>
        /// Deletes only the temporary copy and leaves the original folder alone, so it can also
        /// discard a push without restoring it.
        /// </summary>
        public static void Clear(this FolderAway away)
        {
            LogCentral.Current.Info(string.Format("Clearing pushed-away folder „{0}“.",
                away.TempFolder));

            away.TempFolder.SafeDelete();
        }
        /// <summary>
        /// Only existence and file length are compared, not content. Extra files in the destination
        /// are ignored.
        /// </summary>
        private static void CheckAllFilesCopied(ZlpDirectoryInfo source, ZlpDirectoryInfo destination)
        {
            foreach (ZlpFileInfo file in source.GetFiles("*", SearchOption.AllDirectories))
            {
                // Example: with source "C:\t\X" and file "C:\t\X\a\b.txt", the substring is
                // "\a\b.txt" and trimming gives "a\b.txt", which is then joined to the destination
                // path.
                string relativePath = file.FullName.Substring(source.FullName.Length).TrimStart('\\', '/');
                ZlpFileInfo copied = new ZlpFileInfo(ZlpPathHelper.Combine(destination.FullName, relativePath));
                if (!copied.Exists || copied.Length != file.Length)
                    throw new Exception(string.Format("File „{0}“ was not copied back.", file.FullName));
            }
        }
    }
}
