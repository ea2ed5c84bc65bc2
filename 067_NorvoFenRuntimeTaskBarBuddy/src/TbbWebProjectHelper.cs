namespace NorvoFen.RuntimeTaskBarBuddy
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeApp.AppHost;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The web projects the tray companion watches (link checks, time planning reminders): each
	/// project folder (one holding a project database) in the user's projects folder.
	/// </summary>
	public static class TbbWebProjectHelper
	{
		public static IEnumerable<string> AllProjectsToMonitor
		{
			get
			{
				var host = RuntimeAppBaseHost.Current;
				if (host.IsExiting)
				{
					throw new OperationCanceledException();
				}
				var projectsFolder = ((IGlobalFolderEnvironment)host).FolderStorageManager.ProjectsFolder;
				return projectsFolder.GetDirectories()
					.Where(d => WebProject.GetDatabaseFilePath(d).Exists)
					.Select(d => d.FullName)
					.ToArray();
			}
		}
	}
}
