/*
 * Prepares the current user's storage on first start. It creates the Projects and Settings folders
 * under the user storage base, flushing the folder cache if either was new. When first-start work
 * is wanted and the packaging folder exists but is not writable for the user, it copies that
 * folder tree into the user storage on a background worker with a progress window. The class is
 * its own copy sink: CopyFolderTree calls back for each folder and file, and a false return skips
 * that entry. Afterwards caches and XML storages are reloaded and the first-start flag is cleared.
 */
using ZetaLongPaths;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using Zeta.EnterpriseLibrary.Tools.Storage;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeGui.Progress;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;

namespace NorvoFen.Main.Code.App
{
    internal sealed class FirstStartPerformer : ICopyFileEventsSink2, ICopyFileEventsSink
    {
        #region ICopyFileEventsSink2 Members

        bool ICopyFileEventsSink2.OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
        {
            LogCentral.Current.LogInfo(string.Format("Copying for first start from folder '{0}' to folder '{1}'.", sourceFolderPath, destinationFolderPath));

            var attr = sourceFolderPath.Attributes;
            // Hidden or system folders are logged but not copied.
            if ((attr & ZetaLongPaths.Native.FileAttributes.Hidden) != 0 || (attr & ZetaLongPaths.Native.FileAttributes.System) != 0)
            {
                // Skip those paths ...
                return false;
            }

            return true;
        }

        bool ICopyFileEventsSink2.OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath)
        {
            LogCentral.Current.LogInfo(string.Format("Copying for first start from file '{0}' to file '{1}'.", sourceFilePath, destinationFilePath));

            var attr = sourceFilePath.Attributes;
            if ((attr & ZetaLongPaths.Native.FileAttributes.Hidden) != 0 || (attr & ZetaLongPaths.Native.FileAttributes.System) != 0)
            {
                // Skip those paths ...
                return false;
            }

            // A settings.xml is kept only when all three hold: it is named so in any casing, a
            // global settings file existed at startup, and the destination file exists. A fresh
            // destination therefore still receives it.
            if (
                string.Compare(sourceFilePath.Name, "settings.xml", StringComparison.OrdinalIgnoreCase) == 0
                && MainHost.Current.GlobalSettingsFilePathExistsOnStartup
                && destinationFilePath.Exists)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Byte-level progress is not used.
        /// </summary>
        void ICopyFileEventsSink.OnProgress(string sourcePath, int totalBytes)
        {
        }

        #endregion

        public void Perform()
        {
            // Tracks whether either folder was new, so the folder storage cache is flushed only
            // then.
            bool anyFolderCreated = false;

            //
            // Create all folders ...
            //

            string folderPath;
            folderPath = PathHelper.Combine(MainHost.Current.CurrentUserStorageBaseFolderPath.FullName, "Projects");
            if (!ZlpIOHelper.DirectoryExists(folderPath))
            {
                ZlpIOHelper.CreateDirectory(folderPath);
                anyFolderCreated = true;
            }
            folderPath = PathHelper.Combine(MainHost.Current.CurrentUserStorageBaseFolderPath.FullName, "Settings");
            if (!ZlpIOHelper.DirectoryExists(folderPath))
            {
                ZlpIOHelper.CreateDirectory(folderPath);
                anyFolderCreated = true;
            }

            if (anyFolderCreated)
            {
                MainHost.Current.FolderStorageManager.FlushCache();
            }

            //
            // Perform copying ...
            //

            bool isSettingsAndPackagingOperationRequired = MainHost.Current.WantPerformFirstStartOperations
                && MainHost.Current.PackagingFolder.Exists
                && !FolderWritePermissionChecker.HasUserWritePermissions(MainHost.Current.PackagingFolder);
            // The copy runs only when the packaging folder is not writable for the user; a
            // writable packaging folder is used in place.
            if (isSettingsAndPackagingOperationRequired)
            {
                var srcPath = MainHost.Current.PackagingFolder;
                var dstBase = MainHost.Current.CurrentUserStorageBaseFolderPath;

                string srcPathLower = srcPath.FullName.TrimEnd('\\').ToLowerInvariant();
                string dstPathLower = dstBase.FullName.TrimEnd('\\').ToLowerInvariant();
                // Both paths are lowercased and stripped of trailing backslashes before the prefix
                // test. For example, a source of C:\Data\User\Pkg and a destination of
                // C:\Data\User give a match, so the copy is refused when the source lies inside
                // the destination.
                bool copyAllowed = !srcPathLower.StartsWith(dstPathLower);

                if (copyAllowed)
                {
                    // Runs on the background worker. Both open projects are closed before copying,
                    // and errors are logged and rethrown.
                    DoWorkEventHandler function = delegate(object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            // Close the current widgets project before copying ...
                            MainHost.Current.WebProject.CloseWidgetsProject();

                            // Close the current web project before copying ...
                            MainHost.Current.WebProject.Close(false);

                            ProducerFileHelper.CopyFolderTree(srcPath, dstBase, this);
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.LogError("Error during first start copying.", ex);
                            throw;
                        }
                        finally
                        {
                            // The finally block runs even after a failed copy, so caches and
                            // stored settings always reread the disk.
                            MainHost.Current.FolderStorageManager.FlushCache();

                            // Only storages of the XML file pair type are refreshed, so their
                            // values reflect the copied files.
                            if (MainHost.Current.GlobalPersistentStorage is PersistentXmlFilePairStorage)
                            {
                                ((PersistentXmlFilePairStorage)MainHost.Current.GlobalPersistentStorage).RefreshFromFile();
                            }

                            if (MainHost.Current.UserPersistentStorage is PersistentXmlFilePairStorage)
                            {
                                ((PersistentXmlFilePairStorage)MainHost.Current.UserPersistentStorage).RefreshFromFile();
                            }
                        }
                    };

                    // The delegate and cancellation mode are handed to the constructor; the empty
                    // block only disposes the object afterwards.
                    using (new BackgroundWorkerLongProgressGui(MainHost.Current, function, Resources.SR_FirstStartPerformer_Perform_InitializingPleaseWait, ProgressCancellationMode.Interrupt))
                    {
                    }
                }
            }

            // To ensure next startup does not go here again ...
            MainHost.Current.WantPerformFirstStartOperations = false;
        }
    }
}
