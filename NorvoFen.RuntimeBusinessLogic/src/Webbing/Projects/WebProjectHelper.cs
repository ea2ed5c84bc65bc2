namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>Finds project folders on disk.</summary>
	public partial class WebProjectHelper
	{
		/// <summary>
		/// The folder of the project a path names: the path itself for a folder, the file's folder
		/// for a file in it (such as its database file).
		/// </summary>
		public static string NormalizeWebProjectPath(string fileOrFolderPath)
		{
			if (string.IsNullOrEmpty(fileOrFolderPath))
			{
				return fileOrFolderPath;
			}

			var info = new ZlpFileOrDirectoryInfo(fileOrFolderPath);
			return info.IsFile ? info.File.Directory.FullName : info.FullName;
		}

		/// <summary>Whether a path is a project folder, or a file in one.</summary>
		public bool IsValidWebPath(ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			var folder = new ZlpDirectoryInfo(NormalizeWebProjectPath(fileOrFolderPath.FullName));
			return folder.Exists && WebProject.GetDatabaseFilePath(folder).Exists;
		}

		/// <summary>The project folders right inside a folder.</summary>
		public ZlpFileOrDirectoryInfo[] GetOpenableWebProjectsPaths(ZlpFileOrDirectoryInfo folderPath)
		{
			return folderPath.Directory.GetDirectories()
				.Select(d => new ZlpFileOrDirectoryInfo(d))
				.Where(IsValidWebPath)
				.ToArray();
		}
	}
}
