namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Closes a project's database while its files are sent to or taken from the server backend,
	/// and opens the project again when disposed (only if it closed it).
	/// </summary>
	public sealed class IntelliDatabaseAutoCloseAndOpener : IDisposable
	{
		private readonly WebProject _project;
		private ZlpDirectoryInfo _closedFolder;

		/// <param name="closeNow">Whether the database is closed at once (else by <see cref="CloseDatabase"/>).</param>
		public IntelliDatabaseAutoCloseAndOpener(WebProject project, bool closeNow)
		{
			_project = project;
			if (closeNow)
			{
				CloseDatabase();
			}
		}

		public bool IsClosed => _closedFolder != null;

		public void CloseDatabase()
		{
			if (_closedFolder == null && _project != null && _project.IsLoaded)
			{
				_closedFolder = _project.BaseFolderPath;
				WebProjectCloseAndOpenController.FullyCloseWebProject(_project);
			}
		}

		public void OpenDatabase()
		{
			if (_closedFolder != null)
			{
				var folder = _closedFolder;
				_closedFolder = null;
				_project.Load(new ZlpFileOrDirectoryInfo(folder));
			}
		}

		public void Dispose()
		{
			OpenDatabase();
		}
	}
}
