namespace NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using Project = NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject;

	/// <summary>What <see cref="WebProjectUpgradeController.CheckUpdate"/> looks at.</summary>
	public sealed class WebProjectUpgradeCheckInformation
	{
		public string WebProjectBaseFolderPath { get; set; }

		/// <summary>Upgrade even when the project is current.</summary>
		public bool Force { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }

		public Func<string, string> GetOnlineCommandUrl { get; set; }

		/// <summary>Told how the check goes; may cancel it.</summary>
		public Cancelable Progress { get; set; }
	}

	/// <summary>Whether a project must be brought to the current database schema, and how.</summary>
	public sealed class WebProjectUpgradeCheckResult
	{
		public bool NeedUpgrade { get; set; }

		/// <summary>The project is of a format only the external upgrade module converts.</summary>
		public bool NeedLegacyConverter { get; set; }

		public bool IsMajorVersionUpgrade { get; set; }

		public int MajorUpgradeFromVersion { get; set; }

		/// <summary>The schema's tables and indexes the project's database lacks.</summary>
		public string[] MissingSchemaObjects { get; set; }

		/// <summary>Whether this program may upgrade the project (not when a newer program wrote it).</summary>
		public bool AllowUpgrade { get; set; } = true;

		/// <summary>Whether the user is to confirm the upgrade first (not when it was forced).</summary>
		public bool ShouldAskConfirm { get; set; }
	}

	/// <summary>What an upgrade run takes.</summary>
	public sealed class WebProjectUpgradePerformInformation
	{
		public string WebProjectBaseFolderPath { get; set; }

		public Project WebProject { get; set; }

		public Func<string, Project> QuickLoadWebProjectFunc { get; set; }

		public bool Force { get; set; }

		public bool ForceRealWebProjectBaseFolder { get; set; }

		public bool IsMajorUpgrade { get; set; }

		public bool NeedLegacyConverter { get; set; }

		public int MajorUpgradeFromVersion { get; set; }

		public bool KeepTemporaryProjectOnError { get; set; }

		public bool IgnoreValidationErrors { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }

		/// <summary>Fetches the external upgrade module; returns the path of its program.</summary>
		public Func<string> UpgradeModuleDownloader { get; set; }

		public Cancelable Progress { get; set; }

		public IntPtr ParentWindowHandle { get; set; }

		public string SkinName { get; set; }

		public NorvoFen.RuntimeBase.Caching.ICachingEnvironment CachingEnvironment { get; set; }

		/// <summary>The process of the program that started the upgrade (the upgrade module waits for nothing else).</summary>
		public int ParentProcessID { get; set; }

		/// <summary>Whether the upgrade module shows its progress window.</summary>
		public bool ShowUI { get; set; }
	}

	/// <summary>The outcome of an upgrade run.</summary>
	public sealed partial class WebProjectUpgradePerformResult
	{
		public enum RebuildType
		{
			NoRebuild,
			WantBuild,
			WantRebuild
		}

		public string ProjectBasePath { get; set; }

		public string OriginalSourceProjectBasePath { get; set; }

		public bool IsMajorVersionUpgrade { get; set; }

		/// <summary>The schema's tables and indexes added to the project's database.</summary>
		public List<string> AddedSchemaObjects { get; set; } = new List<string>();

		public List<Exception> Exceptions { get; set; } = new List<Exception>();

		public RebuildType RebuildSuggestion { get; set; }

		public bool Cancelled { get; set; }

		public bool DidSucceed()
		{
			return !Cancelled && Exceptions.Count == 0;
		}

		public string MakeFullText()
		{
			var lines = new List<string> { "Projekt: " + ProjectBasePath };
			lines.AddRange(AddedSchemaObjects.Select(o => "Hinzugefügt: " + o));
			lines.AddRange(Exceptions.Select(x => "Fehler: " + x.Message));
			if (Cancelled) lines.Add("Abgebrochen.");
			if (RebuildSuggestion == RebuildType.WantRebuild) lines.Add("Die Website sollte neu erstellt werden.");
			return string.Join(Environment.NewLine, lines);
		}
	}
}
