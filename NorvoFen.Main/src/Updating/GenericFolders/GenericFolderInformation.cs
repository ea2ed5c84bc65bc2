/*
 * Collects a snapshot of selected application folders: the fixed list of known folders plus every
 * direct subfolder of the packaging folder, minus five excluded folders, and only those that
 * exist. For each folder it records the folder itself, its path relative to the packaging folder,
 * a version read from its version.json (or the application build version) and the size and write
 * time of every file in its subtree. ReadAllFolderInformations is the entry point, and
 * processFolder combines the results of getFileInfos and tryReadVersionFromFolder. Both levels are
 * turned into arrays, so all disk reads happen during the call rather than on later enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZetaLongPaths;
using Newtonsoft.Json.Linq;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;

namespace NorvoFen.Main.Updating.GenericFolders
{
	internal sealed class GenericFolderInformation
	{
		public ZlpDirectoryInfo FolderPath { get; set; }
		public string RelativeFolderPath { get; set; }
		/// <summary>
		/// Either the version from the folder's version.json or, when that cannot be read, the
		/// application build version.
		/// </summary>
		public Version HasVersion { get; set; }
		public GenericSingleFileInfo[] FileInfos { get; set; }
	}

	internal sealed class GenericSingleFileInfo
	{
		public DateTime FileLastModified { get; set; }
		public long FileSize { get; set; }
		/// <summary>
		/// Path of the file's directory relative to the scanned folder, not to the packaging
		/// folder.
		/// </summary>
		public string RelativeFolderPath { get; set; }
		public string FileName { get; set; }
	}

	internal static class GenericFoldersReadController
	{
		public static IEnumerable<GenericFolderInformation> ReadAllFolderInformations(IGlobalFolderEnvironment environment)
		{
			List<ZlpDirectoryInfo> knownRelevantRootFolders = new List<ZlpDirectoryInfo>() 
			{ 
				environment.FolderStorageManager.BoilerplateFolder, 
				environment.FolderStorageManager.InlineEditingFolder, 
				environment.FolderStorageManager.ShopFilesFolder, 
				environment.FolderStorageManager.ServerBackendFilesFolder, 
				environment.FolderStorageManager.PhpInterpreterFolder, 
				environment.FolderStorageManager.ApacheWebServerFolder, 
				environment.FolderStorageManager.ImageCompressionFolder, 
				environment.FolderStorageManager.LayoutEditingFolder, 
			};        
            
			List<ZlpDirectoryInfo> otherRelevantRootFolders = new List<ZlpDirectoryInfo>(environment.FolderStorageManager.PackagingFolder.GetDirectories());
            
			// A copy, so that adding packaging subfolders leaves the known list untouched.
			List<ZlpDirectoryInfo> allRelevantFolders = knownRelevantRootFolders.ToList();
			foreach (var coreFolderPath in otherRelevantRootFolders)
			{
				// Case-insensitive match, so a packaging subfolder that is already one of the
				// known folders is listed once, e.g. "Shop" and "shop" count as the same folder.
				if (allRelevantFolders.None(o => o.EqualsNoCase(coreFolderPath)))
				{
					allRelevantFolders.Add(coreFolderPath);
				}
			}

			ZlpDirectoryInfo[] excludes = new[]
			{
				environment.FolderStorageManager.WidgetsFolder,
				environment.FolderStorageManager.GlobalLayoutsFolder,
				environment.FolderStorageManager.GlobalBranchesFolder,
				environment.FolderStorageManager.ArticleGroupsFolder,
				environment.FolderStorageManager.GlobalProjectTemplatesFolder,
			};

			// Excludes are applied after merging, so they remove an entry whether it came from the
			// known list or from the packaging folder.
			List<ZlpDirectoryInfo> folders = allRelevantFolders.Where(f => excludes.None(e => e.EqualsNoCase(f))).ToList();

			// Folders that do not exist are skipped instead of failing in GetFiles.
			return folders.Where(a => a.Exists).Select(a => processFolder(environment, a)).ToArray();
		}

		private static GenericFolderInformation processFolder(IGlobalFolderEnvironment environment, ZlpDirectoryInfo folder)
		{
			return new GenericFolderInformation()
			{
				FolderPath = folder,
				HasVersion = tryReadVersionFromFolder(folder),
				RelativeFolderPath = folder.MakeRelativeTo(environment.FolderStorageManager.PackagingFolder),
				FileInfos = getFileInfos(folder).ToArray(),
			};
		}

		private static IEnumerable<GenericSingleFileInfo> getFileInfos(ZlpDirectoryInfo folder)
		{
			// Recursive, so files in nested subfolders are reported with their own relative
			// directory.
			var relevantFileInfos = folder.GetFiles(SearchOption.AllDirectories);
			return relevantFileInfos.Select(file => new GenericSingleFileInfo()
			{
				FileLastModified = file.LastWriteTime,
				FileSize = file.Length,
				RelativeFolderPath = file.Directory.MakeRelativeTo(folder),
				FileName = file.Name,
			});
		}

		/// <summary>
		/// Falls back to the build version when the file is missing or empty, when settings.version
		/// is absent, or when it does not parse as a Version. For example,
		/// {"settings":{"version":"2.1.0"}} yields 2.1.0 and "2.x" yields the build version.
		/// Content that is not valid JSON, including whitespace only, makes JObject.Parse throw,
		/// and that exception is not caught here.
		/// </summary>
		private static Version tryReadVersionFromFolder(ZlpDirectoryInfo folderPath)
		{
			var versionFile = folderPath.CombineFile("version.json");
			if (versionFile.Exists)
			{
				string versionFileContents = versionFile.ReadAllText(Encoding.UTF8);

				if (!String.IsNullOrEmpty(versionFileContents))
				{
					var jObj = JObject.Parse(versionFileContents);
					string ver = jObj.SelectToken("$.settings.version")?.Value<string>();

					if (!String.IsNullOrEmpty(ver))
					{
						if (Version.TryParse(ver, out Version version))
							return version;
					}
				}
			}
			return ProducerAssemblyInformation.ApplicationBuildVersion;
		}
	}
}
