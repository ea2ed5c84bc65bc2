namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Collections.Generic;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using ZetaLongPaths;

	public partial class WebProjectHelper
	{
		/// <summary>
		/// The name to show for a project on disk without opening it: the title stored in its
		/// database, else the name of its folder; null when the path is no project.
		/// </summary>
		public string IntelliGetWebProjectName(ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			if (fileOrFolderPath == null || !IsValidWebPath(fileOrFolderPath))
			{
				return null;
			}

			var folder = new ZlpDirectoryInfo(NormalizeWebProjectPath(fileOrFolderPath.FullName));
			var querier = new ProjectDataQuerier(WebProject.GetDatabaseFilePath(folder).FullName, null);
			var title = querier.ExecuteScalar(
				@"SELECT [Value] FROM [ProjectSetting] WHERE [Name]=@name",
				new Dictionary<string, object> { { @"@name", @"General.Title" } });

			return DBHelper.IsNull(title) || string.IsNullOrWhiteSpace(DBHelper.ReadFieldString(title))
				? folder.Name
				: DBHelper.ReadFieldString(title);
		}
	}
}
