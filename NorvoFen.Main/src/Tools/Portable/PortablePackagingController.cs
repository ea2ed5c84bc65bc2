/*
 * Builds a self-contained portable copy of the application in a newly created folder. MakePortable
 * creates that folder under the caller's destination. It then copies installation folders, then
 * per-user folders, writes an Applications\portable.xml marker, and finally copies each chosen
 * project into Projects. All of these steps run inside a DBCacheScavengingPauser scope.
 * GetProjectPaths supplies candidate paths a caller can place in
 * PortablePackagingInformation.ProjectPaths. Every tree copy passes a CopySink whose answers are
 * based only on source paths and attributes, and progress text goes through an optional callback.
 */
namespace NorvoFen.Main.Tools.Portable
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using ZetaLongPaths;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase.Caching;
    using NorvoFen.RuntimeBase.Collections;
    using NorvoFen.RuntimeBase.Files;
    using NorvoFen.RuntimeBusinessLogic.Database;
    using NorvoFen.RuntimeBusinessLogic.FolderStorages;
    using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
    using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
    using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using EltaTor.Common;

    public class PortablePackagingController
    {
        /// <summary>
        /// Asks WebProjectHelper for openable projects under the projects folder; a null answer
        /// yields an empty array rather than null.
        /// </summary>
        public ZlpFileOrDirectoryInfo[] GetProjectPaths()
        {
            List<ZlpFileOrDirectoryInfo> paths;

            paths = new List<ZlpFileOrDirectoryInfo>();

            ZlpFileOrDirectoryInfo[] pp;

            var webProjectHelper = new WebProjectHelper();
            pp = webProjectHelper.GetOpenableWebProjectsPaths(new ZlpFileOrDirectoryInfo(MainHost.Instance.FolderStorageManager.ProjectsFolder));
            if (pp != null) {
                paths.AddRange(pp);
            }
            return paths.ToArray();
        }

        /// <summary>
        /// The returned path is the folder actually created, which may differ from
        /// info.DestinationFolderPath plus "NorvoFen Portable". Folders absent from the
        /// installation or user storage are skipped rather than treated as errors.
        /// </summary>
        public MakePortableResult MakePortable(PortablePackagingInformation info, MakePortableProgressAction action)
        {
            var result = new MakePortableResult();

            // The using block disposes the pauser when packaging ends, also when a copy throws.
            using (new DBCacheScavengingPauser(true, ((ICachingEnvironment)MainHost.Instance).SqlCacheManager, MainHost.Instance.WebProject, true)) {
                var shopContext = MainHost.Instance.WebProject.CreateShopContext();
                var shopSettingsController = new ShopSettingsController(shopContext);
                bool wantOnlineShop = shopSettingsController.WantOnlineShop;
                // Shop connections are closed only when the online shop is wanted.
                if (wantOnlineShop) {
                    ShopConnectionPoolGuard.CloseAll();
                }

                string desFolderPath;

                desFolderPath = ZlpPathHelper.Combine(info.DestinationFolderPath, "NorvoFen Portable");
                // An existing folder is never reused: if D:\Out\NorvoFen Portable exists, output
                // goes to D:\Out\NorvoFen Portable {guid}, so earlier output is not mixed in.
                if(ZlpIOHelper.DirectoryExists(desFolderPath)){
                    desFolderPath = ZlpPathHelper.Combine(info.DestinationFolderPath, string.Format("NorvoFen Portable {0}",Guid.NewGuid()));
                }
                if(!ZlpIOHelper.DirectoryExists(desFolderPath)){
                    ZlpIOHelper.CreateDirectory(desFolderPath);
                }
                result.DestinationFolderPath = desFolderPath;

                var studioInstallationFolder = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.RootInstallationFolder;
                string[] staticFolders;

                // Each folder is copied from the installation root under the same name; missing
                // ones are skipped without progress text.
                staticFolders = new string[] { "Applications", "Branches", "ClientSetup", "ColorSchemes", "Documentation", "Layouts", "Settings", "Packaging", "Boilerplate" };
                foreach (string stcFolderName in staticFolders) {
                    string stcFolderPath;

                    stcFolderPath = ZlpPathHelper.Combine(studioInstallationFolder.FullName, stcFolderName);
                    if (!ZlpIOHelper.DirectoryExists(stcFolderPath)) {
                        continue;
                    }
                    notifyProgress(action, string.Format(Resources.ProgressPortableProject, ZlpPathHelper.GetFileNameFromFilePath(stcFolderPath)));

                    ProducerFileHelper.CopyFolderTree(new ZlpDirectoryInfo(stcFolderPath), ZlpPathHelper.CombineDirectory(desFolderPath, stcFolderName), new CopySink());
                }
                // Per-user copies run after the installation copies. Their destination names
                // differ only by case from Branches, Layouts and Settings, so on Windows'
                // case-insensitive paths they land in those same folders.
                if (MainHost.Instance.FolderStorageManager.CurrentUserStorageBaseFolderPath.Exists) {
                    string[] dynamicFolders;

                    dynamicFolders = new string[] { "branches", "layouts", "settings" };
                    notifyProgress(action, Resources.ProgressPortableSettings);

                    foreach (string dynFolderName in dynamicFolders) {
                        ZlpDirectoryInfo dynFolderPath = MainHost.Instance.FolderStorageManager.CurrentUserStorageBaseFolderPath.CombineDirectory(dynFolderName);
                        if (!dynFolderPath.Exists) {
                            continue;
                        }
                        notifyProgress(action, string.Format(Resources.ProgressPortableProject, ZlpPathHelper.GetFileNameFromFilePath(dynFolderName)));
                        ProducerFileHelper.CopyFolderTree(dynFolderPath, ZlpPathHelper.CombineDirectory(desFolderPath, dynFolderName), new CopySink());
                    }
                }

                string appPath, portablePath;

                appPath = ZlpPathHelper.Combine(desFolderPath, "Applications");
                portablePath = ZlpPathHelper.Combine(appPath, "portable.xml");
                // Deletes any portable.xml that came over with the installation's Applications
                // folder, before the fresh marker is saved.
                ZlpSafeFileOperations.SafeDeleteFile(portablePath);

                var xmlDocument = XmlHelper.CreateDocument(Encoding.UTF8);

                var rootElement = xmlDocument.CreateElement("portable");
                xmlDocument.AppendChild(rootElement);

                // The saved file holds <portable isPortable="True"/>, since bool.TrueString is
                // "True".
                var magicAttribute = xmlDocument.CreateAttribute("isPortable");
                magicAttribute.Value = bool.TrueString;
                rootElement.Attributes.Append(magicAttribute);

                notifyProgress(action, string.Format(Resources.ProgressPortableFile, ZlpPathHelper.GetFileNameFromFilePath(portablePath)));
                xmlDocument.Save(portablePath);

                string projFolderPath;

                projFolderPath = ZlpPathHelper.Combine(desFolderPath, "Projects");
                if(!ZlpIOHelper.DirectoryExists(projFolderPath)){
                    ZlpIOHelper.CreateDirectory(projFolderPath);
                }
                // Each project's EffectiveDirectory is copied to Projects\<folder name>, e.g.
                // C:\Work\Shop1 becomes <output>\Projects\Shop1; projects whose folders share a
                // name share a destination.
                foreach (var scpp in info.ProjectPaths) {
                    ZlpDirectoryInfo projectDirPath = scpp.EffectiveDirectory;

                    string dstDir;
                    dstDir = ZlpPathHelper.Combine(projFolderPath, projectDirPath.Name);

                    notifyProgress(action, string.Format(Resources.ProgressPortableProject, projectDirPath.Name));
                    ProducerFileHelper.CopyFolderTree(projectDirPath, new ZlpDirectoryInfo(dstDir), new CopySink());
                }
            }
            return result;
        }

        /// <summary>
        /// A null callback makes packaging silent.
        /// </summary>
        private static void notifyProgress(MakePortableProgressAction action, string msg)
        {
            if (action == null) {
                return;
            }
            action(msg);
        }

        /// <summary>
        /// Filter passed to every CopyFolderTree call; byte progress is ignored, and only source
        /// paths and attributes are examined, never the destination.
        /// </summary>
        sealed class CopySink : ICopyFileEventsSink2
        {
            public void OnProgress(string sourcePath, int totalBytes)
            {
            }

            /// <summary>
            /// Answers false for hidden or system folders and for any folder whose path contains
            /// \logs\ or \GPUCache\ in any letter case, true otherwise.
            /// </summary>
            public bool OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
            {
                if (sourceFolderPath.Attributes.HasFlag(ZetaLongPaths.Native.FileAttributes.Hidden) || sourceFolderPath.Attributes.HasFlag(ZetaLongPaths.Native.FileAttributes.System)) {
                    return false;
                }

                string[] recursiveTabooFolders;

                recursiveTabooFolders = new[] { @"\logs\", @"\GPUCache\" };

                string sfp;

                // The trailing backslash lets the folder itself match: C:\P\Logs becomes
                // C:\P\Logs\, which contains \logs\; C:\P\Logs\Old matches as well.
                sfp = ZlpPathHelper.SetBackSlashEnd(sourceFolderPath.FullName, true);

                return recursiveTabooFolders.None(fp => sfp.ContainsNoCase(fp));
            }

            /// <summary>
            /// Answers false for hidden or system files and for paths containing any taboo pattern,
            /// true otherwise.
            /// </summary>
            public bool OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath)
            {
                if (sourceFilePath.Attributes.HasFlag(ZetaLongPaths.Native.FileAttributes.Hidden) || sourceFilePath.Attributes.HasFlag(ZetaLongPaths.Native.FileAttributes.System)) {
                    return false;
                }

                string[] tabooPatterns;

                tabooPatterns = new string[] { ".ldb", ".lock", ".cloudlock", "debug.log" };

                string sfp;

                sfp = sourceFilePath.FullName;

                // Matching is a case-insensitive substring test on the full path, so C:\P\DB.LDB
                // matches .ldb, and so does any file under a folder whose name contains .lock.
                return tabooPatterns.None(fp => sfp.ContainsNoCase(fp));
            }
        }
    }
}
