/*
 * Builds a standalone copy of the application in a new folder. It copies fixed folders from the
 * installation root and, when present, from the user's storage folder, then marks the Applications
 * folder with a portable.xml file, then copies the selected project folders under Projects. All
 * copying runs inside a DBCacheScavengingPauser scope. Progress messages go to an optional
 * callback, and CopySink filters which folders and files get copied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Tools.Portable {

	#region PortablePackagingController Class

	/// <summary>
	/// Portable Packaging Controller
	/// </summary>
	public class PortablePackagingController {

		#region Fields

		/// <summary>
		/// Supplies the installation, user storage and projects folders, plus the cache manager and
		/// web project for the pauser.
		/// </summary>
		private readonly IRuntimeBusinessLogicHost _host;

		#endregion

		#region ctor

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="host">Host</param>
		public PortablePackagingController(IRuntimeBusinessLogicHost host) {

			// Fields
			this._host = host;

		}

		#endregion

		#region GetProjectPaths

		/// <summary>
		/// Alle Projektpfade auslesen
		/// </summary>
		/// <returns>Pfade</returns>
		public FileOrDirectoryInfo[] GetProjectPaths() {

			// Copying into a list turns a null result from the helper into an empty array.
			var dList = new List<FileOrDirectoryInfo>();

			FileOrDirectoryInfo[] paths = new WebProjectHelper().GetOpenableWebProjectsPaths(_host, new FileOrDirectoryInfo(this._host.ProjectsFolder));

			if (paths != null) { dList.AddRange(paths); }

			return dList.ToArray();

		}

		#endregion

		#region NotifyProgress

		/// <summary>
		/// A null callback simply means no progress is reported.
		/// </summary>
		private static void notifyProgress(MakePortableProgressAction action, string msg) {
			if (action != null) {
				action(msg);
			}
		}

		#endregion

		#region MakePortable

		/// <summary>
		/// MakePortable
		/// </summary>
		/// <param name="info">Informationen</param>
		/// <param name="action">Action für Forschschrittsanzeige.</param>
		/// <returns>Resultat</returns>
		public MakePortableResult MakePortable(PortablePackagingInformation info, MakePortableProgressAction action) {

			// Vars
			var res = new MakePortableResult();

			// Cache Scavenging Pauser
			using (new DBCacheScavengingPauser(
				this._host,
				this._host.SqlCacheManager,
				this._host.WebProject,
				true)) {

				// DestinationFolderPath
				string destinationFolderPath = PathHelper.Combine(info.DestinationFolderPath, "NorvoFen Portable");
				// If "NorvoFen Portable" already exists, a new GUID suffix gives a fresh folder
				// instead of writing into the old one.
				if (ZlpIOHelper.DirectoryExists(destinationFolderPath)) {
					destinationFolderPath = PathHelper.Combine(info.DestinationFolderPath, string.Format("NorvoFen Portable {0}", Guid.NewGuid()));
				}
				if (!ZlpIOHelper.DirectoryExists(destinationFolderPath)) {
					ZlpIOHelper.CreateDirectory(destinationFolderPath);
				}
				res.DestinationFolderPath = destinationFolderPath;

				// RootFolder
				ZlpDirectoryInfo rootFolderPath = this._host.RootInstallationFolder;

				// KernFolder: Common Folders
				var kernFolders = new[] {
					"Applications",
					"Branches",
					"ClientSetup",
					"ColorSchemes",
					"Documentation",
					"Layouts",
					"Settings",
					"Packaging",
					"Stationary"
				};

				// Folders missing from the installation root are skipped without a message.
				foreach (var kernFolder in kernFolders) {

					// Vars
					string dPath = PathHelper.Combine(rootFolderPath.FullName, kernFolder);

					// exist?
					if (ZlpIOHelper.DirectoryExists(dPath)) {
						notifyProgress(action, string.Format(NorvoFen.Main.Properties.Resources.PortablePackagingController_MakePortable_Copying_project_folder___0___, ZlpPathHelper.GetFileNameFromFilePath(dPath)));
						ProducerFileHelper.CopyFolderTree(new ZlpDirectoryInfo(dPath), new ZlpDirectoryInfo(PathHelper.Combine(destinationFolderPath, kernFolder)), new CopySink());
					}

				}

				// Settings: User Folders
				if (this._host.CurrentUserStorageBaseFolderPath.Exists) {

					// User Folders
					var userSettingsFolders = new[] {
						"Branches",
						"ColorSchemes",
						"Layouts",
						"Settings",
						"Packaging",
						"Stationary"
						};

					// The user folders are copied after the install-root copies, into the same
					// destination subfolders. "Applications" is not among them.
					notifyProgress(action, NorvoFen.Main.Properties.Resources.PortablePackagingController_MakePortable_Copying_settings_folder_);

					foreach (var settingsFolder in userSettingsFolders) {

						// Vars
						string dPath = PathHelper.Combine(this._host.CurrentUserStorageBaseFolderPath.FullName, settingsFolder);

						// exist?
						if (ZlpIOHelper.DirectoryExists(dPath)) {

							// Copy
							notifyProgress(action, string.Format(NorvoFen.Main.Properties.Resources.PortablePackagingController_MakePortable_Copying_project_folder___0___, ZlpPathHelper.GetFileNameFromFilePath(settingsFolder)));
							// Reuses the project-folder message with the settings folder's name.
							ProducerFileHelper.CopyFolderTree(
								new ZlpDirectoryInfo(dPath),
								new ZlpDirectoryInfo(PathHelper.Combine(destinationFolderPath, settingsFolder)),
								new CopySink());

						}

					}

				}

				// Mark as Portable
				string portablePath = PathHelper.Combine(destinationFolderPath, "Applications");
				string portableFilePath = PathHelper.Combine(portablePath, "portable.xml");
				// Any portable.xml already brought over by the Applications copy is deleted first,
				// so the file written below is the one that remains.
				SafeFileOperations.SafeDeleteFile(portableFilePath); // letzte löschen!

				// The result is a single element: portable with isPortable set to
				// Boolean.TrueString, i.e. "True".
				XmlDocument doc = XmlHelper.CreateDocument(System.Text.Encoding.UTF8);
				XmlElement portableElem = doc.CreateElement("portable");
				doc.AppendChild(portableElem);
				XmlAttribute isPortableAttr = doc.CreateAttribute("isPortable");
				isPortableAttr.Value = Boolean.TrueString;
				portableElem.Attributes.Append(isPortableAttr);
				notifyProgress(action, string.Format(NorvoFen.Main.Properties.Resources.PortablePackagingController_MakePortable_Writing_portable_file___0___, ZlpPathHelper.GetFileNameFromFilePath(portableFilePath)));
				doc.Save(portableFilePath);

				// Create Projects Folder
				string projectFolderPath = PathHelper.Combine(destinationFolderPath, "Projects");
				// Created even when no projects are selected.
				if (!ZlpIOHelper.DirectoryExists(projectFolderPath)) {
					ZlpIOHelper.CreateDirectory(projectFolderPath);
				}

				// Copy Projects
				foreach (var projectPath in info.ProjectPaths) {

					// Vars
					ZlpDirectoryInfo dPath = projectPath.EffectiveDirectory;

					// d.Path
					string destPath = PathHelper.Combine(projectFolderPath, dPath.Name);

					// Copy
					notifyProgress(action, string.Format(NorvoFen.Main.Properties.Resources.PortablePackagingController_MakePortable_Copying_project_folder___0___, dPath.Name));
					// The destination is named after the project directory, so two projects whose
					// directories share a name are copied into the same folder.
					ProducerFileHelper.CopyFolderTree(dPath, new ZlpDirectoryInfo(destPath), new CopySink());

				}
			}

			// Return
			return res;

		}

		#endregion

		#region CopySink Class

		/// <summary>
		/// Used for every copy in MakePortable. OnProgress ignores byte counts; the other callbacks
		/// only return a decision.
		/// </summary>
		public class CopySink : ICopyFileEventsSink2 {

			public void OnProgress(string sourcePath, int totalBytes) { }
			public bool OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath) {

				// Returns false for folders that have the Hidden or System attribute, and true for
				// all others.
				if ((sourceFolderPath.Attributes & System.IO.FileAttributes.Hidden) == 0
					&& (sourceFolderPath.Attributes & System.IO.FileAttributes.System) == 0) {
					return true;
				} else {
					return false;
				}

			}
			public bool OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath) {

				// Returns false for hidden or system files and for any file ending in ".ldb"
				// (case-insensitive); otherwise returns true.
				return (sourceFilePath.Attributes & System.IO.FileAttributes.Hidden) == 0
					&& (sourceFilePath.Attributes & System.IO.FileAttributes.System) == 0
					&& !sourceFilePath.FullName.EndsWith(".ldb", StringComparison.InvariantCultureIgnoreCase);

			}

		}

		#endregion

	}

	#endregion

}
