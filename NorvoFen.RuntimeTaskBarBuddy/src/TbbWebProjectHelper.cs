namespace NorvoFen.RuntimeTaskBarBuddy
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeApp.AppHost;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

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
				var listFile = monitoredListFile(host);
				if (listFile.Exists)
				{
					// The projects chosen in the settings (see EnsureProjectMonitored), while they still exist.
					return ZlpIOHelper.ReadAllLines(listFile.FullName)
						.Where(p => !string.IsNullOrWhiteSpace(p) && WebProject.GetDatabaseFilePath(new ZlpDirectoryInfo(p)).Exists)
						.Distinct(StringComparer.OrdinalIgnoreCase)
						.ToArray();
				}
				var projectsFolder = ((IGlobalFolderEnvironment)host).FolderStorageManager.ProjectsFolder;
				return projectsFolder.GetDirectories()
					.Where(d => WebProject.GetDatabaseFilePath(d).Exists)
					.Select(d => d.FullName)
					.ToArray();
			}
			set
			{
				var listFile = monitoredListFile(RuntimeAppBaseHost.Current);
				ZlpIOHelper.WriteAllText(listFile.FullName, string.Join(Environment.NewLine, (value ?? new string[0]).Distinct(StringComparer.OrdinalIgnoreCase)));
			}
		}

		/// <summary>Whether the watched projects were chosen (the list is stored); until then every project in the projects folder is watched.</summary>
		public static bool IsProjectListStored => monitoredListFile(RuntimeAppBaseHost.Current).Exists;

		public static bool IsProjectMonitored(string projectFolderPath)
		{
			return AllProjectsToMonitor.Contains(projectFolderPath, StringComparer.OrdinalIgnoreCase);
		}

		public static void EnsureProjectMonitored(string projectFolderPath)
		{
			var paths = AllProjectsToMonitor.ToList();
			if (!paths.Contains(projectFolderPath, StringComparer.OrdinalIgnoreCase))
			{
				paths.Add(projectFolderPath);
			}
			AllProjectsToMonitor = paths;
		}

		public static void EnsureProjectUnmonitored(string projectFolderPath)
		{
			AllProjectsToMonitor = AllProjectsToMonitor
				.Where(p => !string.Equals(p, projectFolderPath, StringComparison.OrdinalIgnoreCase))
				.ToArray();
		}

		/// <summary>The list of watched project folders, one a line; missing while the user chose none (then every project is watched).</summary>
		private static ZlpFileInfo monitoredListFile(RuntimeAppBaseHost host)
		{
			return ((IGlobalFolderEnvironment)host).FolderStorageManager.MiscSettingsFolderPath.CombineFile(@"monitored-projects.txt");
		}
	}
}
