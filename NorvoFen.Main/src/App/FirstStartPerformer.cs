/*
 * Joined from the older generation (Code/App/FirstStartPerformer.cs), on the current host.
 * Prepares the current user's storage on first start. It creates the Projects and Settings folders
 * under the user storage base. When first-start work is wanted and the packaging folder exists but
 * is not writable for the user, it copies that folder tree into the user storage on a background
 * worker with a progress window. The class is its own copy sink: CopyFolderTree calls back for each
 * folder and file, and a false return skips that entry. Afterwards the XML storages are reloaded
 * and the first-start flag is cleared.
 */
using ZetaLongPaths;
using System;
using System.ComponentModel;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.App
{
    internal sealed class FirstStartPerformer : ICopyFileEventsSink2
    {
        #region ICopyFileEventsSink2 Members

        bool ICopyFileEventsSink2.OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
        {
            LogCentral.Current.Info(string.Format("Copying for first start from folder '{0}' to folder '{1}'.", sourceFolderPath, destinationFolderPath));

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
            LogCentral.Current.Info(string.Format("Copying for first start from file '{0}' to file '{1}'.", sourceFilePath, destinationFilePath));

            var attr = sourceFilePath.Attributes;
            if ((attr & ZetaLongPaths.Native.FileAttributes.Hidden) != 0 || (attr & ZetaLongPaths.Native.FileAttributes.System) != 0)
            {
                // Skip those paths ...
                return false;
            }

            // A settings.xml the user already has is kept.
            if (
                string.Compare(sourceFilePath.Name, "settings.xml", StringComparison.OrdinalIgnoreCase) == 0
                && destinationFilePath.Exists)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Byte-level progress is not used.
        /// </summary>
        void ICopyFileEventsSink2.OnProgress(string sourcePath, int totalBytes)
        {
        }

        #endregion

        public void Perform()
        {
            var folderStorageManager = MainHost.Instance.FolderStorageManager;

            //
            // Create all folders ...
            //

            ZlpIOHelper.CreateDirectory(folderStorageManager.CurrentUserStorageBaseFolderPath.CombineDirectory("Projects").FullName);
            ZlpIOHelper.CreateDirectory(folderStorageManager.CurrentUserStorageBaseFolderPath.CombineDirectory("Settings").FullName);

            //
            // Perform copying ...
            //

            var packagingFolder = folderStorageManager.PackagingFolder;
            bool isSettingsAndPackagingOperationRequired = MainHost.Instance.WantPerformFirstStartOperations
                && packagingFolder.Exists
                && !hasUserWritePermissions(packagingFolder);
            // The copy runs only when the packaging folder is not writable for the user; a
            // writable packaging folder is used in place.
            if (isSettingsAndPackagingOperationRequired)
            {
                var srcPath = packagingFolder;
                var dstBase = folderStorageManager.CurrentUserStorageBaseFolderPath;

                string srcPathLower = srcPath.FullName.TrimEnd('\\', '/').ToLowerInvariant();
                string dstPathLower = dstBase.FullName.TrimEnd('\\', '/').ToLowerInvariant();
                // The copy is refused when the source lies inside the destination.
                bool copyAllowed = !srcPathLower.StartsWith(dstPathLower);

                if (copyAllowed)
                {
                    // Runs on the background worker. The open project is closed before copying,
                    // and errors are logged and rethrown.
                    DoWorkEventHandler function = delegate(object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            // Close the current web project before copying ...
                            MainHost.Instance.Project.Close();

                            ProducerFileHelper.CopyFolderTree(srcPath, dstBase, this);
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Error(ex, "Error during first start copying.");
                            throw;
                        }
                        finally
                        {
                            // The stored settings always reread the disk, even after a failed copy.
                            MainHost.Instance.GlobalPersistentStorage?.RefreshFromFile();
                            MainHost.Instance.UserPersistentStorage?.RefreshFromFile();
                        }
                    };

                    using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                    {
                        Worker = function,
                        Text = Resources.InitializingFirstStartPerformer,
                        CancellationMode = ProgressCancellationMode.DontShow
                    }))
                    {
                    }
                }
            }

            // To ensure next startup does not go here again ...
            MainHost.Instance.WantPerformFirstStartOperations = false;
        }

        private static bool hasUserWritePermissions(ZlpDirectoryInfo folder)
        {
            var probe = folder.CombineFile(Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                ZlpIOHelper.WriteAllText(probe.FullName, string.Empty);
                probe.Delete();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }
    }
}
