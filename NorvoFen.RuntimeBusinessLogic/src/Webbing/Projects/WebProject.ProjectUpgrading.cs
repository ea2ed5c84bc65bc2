namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using ZetaLongPaths;

	public partial class WebProject
	{
		private ProjectDbMonitoringManager _projectDbMonitoringManager;

		/// <summary>Closes the project and opens the project of the folder (e.g. where an upgrade moved it).</summary>
		public void ReopenWebProject(string projectBasePath)
		{
			WebProjectCloseAndOpenController.ReopenWebProject(this, new ZlpDirectoryInfo(projectBasePath));
		}

		/// <summary>Writes what the project holds back (before its files are copied, e.g. to the server backend).</summary>
		public ProjectDbMonitoringManager ProjectDbMonitoringManager =>
			_projectDbMonitoringManager ?? (_projectDbMonitoringManager = new ProjectDbMonitoringManager(this));
	}

	/// <summary>Watches what a project has not yet written to its database.</summary>
	public sealed class ProjectDbMonitoringManager
	{
		private readonly WebProject _project;

		internal ProjectDbMonitoringManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>Writes the values set but not yet written (the dynamic settings); the rest is written at once.</summary>
		public void Flush()
		{
			if (_project.IsLoaded)
			{
				_project.SettingsDynamic.Persist();
			}
		}
	}
}
