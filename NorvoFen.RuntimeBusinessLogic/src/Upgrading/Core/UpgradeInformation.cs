namespace NorvoFen.RuntimeBusinessLogic.Upgrading.Core
{
	using System;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What an upgrade of a project (<see cref="UpgradeController.UpgradeEverything"/>) works with.</summary>
	public sealed class UpgradeInformation
	{
		public int TotalSteps { get; set; }

		public int FirstStep { get; set; }

		public WebProjectContext WebProjectContext { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }

		public IPhpCheckEnvironment PhpCheckEnvironment { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }

		public Cancelable Progress { get; set; }

		public string CurrentProjectBaseFolderPath { get; set; }

		/// <summary>Where the upgraded project goes; the same folder as <see cref="CurrentProjectBaseFolderPath"/> to upgrade in place.</summary>
		public string DestinationProjectBaseFolderPath { get; set; }

		/// <summary>Whether the upgrade runs even when the project seems current.</summary>
		public bool Force { get; set; }

		public int MajorUpgradeFromVersion { get; set; }

		public bool IsMajorUpgrade { get; set; }

		/// <summary>The version of the program that upgrades; a project of a newer one cannot be upgraded (<see cref="MustUpdateProgramException"/>).</summary>
		public Version LatestProgramVersion { get; set; }

		public bool NoMoveBeforeAndAfterConverting { get; set; }

		public string MainProgramRootInstallationFolderPath { get; set; }

		public bool KeepTemporaryProjectOnError { get; set; }

		public bool IgnoreValidationErrors { get; set; }

		/// <summary>Functions of the calling program the converter may use; null for none.</summary>
		public object ExternalFunctionsProvider { get; set; }
	}
}
