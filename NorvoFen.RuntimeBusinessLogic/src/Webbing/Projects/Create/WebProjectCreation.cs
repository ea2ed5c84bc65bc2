namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using ZetaLongPaths;

	/// <summary>Tells the user how far creating a project is.</summary>
	public delegate void CreateProgressAction(string message);

	/// <summary>What a new project is created with.</summary>
	public class WebProjectCreateContext
	{
		/// <summary>The context the new project is opened with.</summary>
		public WebProjectContext Context { get; set; }

		public CreateProgressAction ProgressAction { get; set; }

		/// <summary>The window that owns dialogs shown while creating.</summary>
		public IntPtr ParentWindowHandle { get; set; }

		/// <summary>Fetches the upgrade module (for a project template of an older version).</summary>
		public Action UpgradeModuleDownloader { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }
	}

	/// <summary>What an older project (e.g. of a project template) is upgraded with.</summary>
	public class UpgradeWithLinkedDllInformation
	{
		public string WebProjectBaseFolderPath { get; set; }

		public bool Force { get; set; }

		public WebProjectUpgradeCheckResult UpgradeCheckResult { get; set; }

		/// <summary>Told while the upgrade goes on.</summary>
		public Action<string> ProgressAction { get; set; }
	}

	/// <summary>What the new project is to be.</summary>
	public class WebProjectCreateInformation2
	{
		/// <summary>The title of the new website; its folder is named after it.</summary>
		public string WebName { get; set; }

		/// <summary>Where the projects folder is.</summary>
		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		/// <summary>Called with the new project, still open, when it is created.</summary>
		public Action<WebProject> FinishAction { get; set; }

		/// <summary>The template the new project is a copy of; null for an empty project.</summary>
		public ProjectTemplate ProjectTemplate { get; set; }

		public Func<bool> IsOnlineChecker { get; set; }

		/// <summary>Upgrades the copied project when the template is of an older version.</summary>
		public Func<UpgradeWithLinkedDllInformation, WebProjectUpgradePerformResult> UpgradeWithLinkedDll { get; set; }

		public Func<string, string> GetOnlineCommandUrl { get; set; }
	}

	public class WebProjectCreateResult
	{
		/// <summary>The folder of the new project (what <see cref="WebProject.Load"/> opens).</summary>
		public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath { get; set; }
	}
}
