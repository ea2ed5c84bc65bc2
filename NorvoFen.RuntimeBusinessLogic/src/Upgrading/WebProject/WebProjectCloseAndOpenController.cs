namespace NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject
{
	using System;
	using ZetaLongPaths;
	using Project = NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject;

	/// <summary>Closes a project so that its folder is free (e.g. for an upgrade), and opens it again.</summary>
	public static class WebProjectCloseAndOpenController
	{
		/// <summary>Closes the project and lets go of its database file.</summary>
		public static void FullyCloseWebProject(Project project, Action<Project> closedAction = null)
		{
			if (project == null)
			{
				return;
			}

			project.Close();
			((IDisposable) project).Dispose();

			// Database connections not yet collected would keep the file open.
			GC.Collect();
			GC.WaitForPendingFinalizers();

			closedAction?.Invoke(project);
		}

		/// <summary>Opens the project of the folder again after <see cref="FullyCloseWebProject"/> (e.g. after an upgrade of its files).</summary>
		public static void QuickReopenWebProject(Project project, string projectBasePath)
		{
			project.QuickLoad(new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(projectBasePath)));
		}

		/// <summary>Closes the project and opens the project of the folder (the same or a moved one).</summary>
		public static void ReopenWebProject(Project project, ZlpDirectoryInfo projectBasePath)
		{
			FullyCloseWebProject(project);
			project.Load(new ZlpFileOrDirectoryInfo(projectBasePath));
		}
	}
}
