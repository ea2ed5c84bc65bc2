namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Create
{
	using System.Drawing;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>What a snapshot (<see cref="SnapshotCreationController.CreateSnapshot"/>) is made with.</summary>
	public sealed class SnapshotCreationInformation
	{
		public string Description { get; set; }

		public Cancelable Cancelable { get; set; }

		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		public ICachingEnvironment CachingEnvironment { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }

		public LayoutAndVariantLocatorBase LayoutAndVariantLocator { get; set; }

		public IPhpCheckEnvironment PhpCheckEnvironment { get; set; }

		/// <summary>The folder of the program that makes pictures of pages.</summary>
		public ZlpDirectoryInfo PrintingEngineExeFolderPath { get; set; }

		public RenderEngineContext RenderingContext { get; set; }

		public LoggingInfos LoggingInfos { get; set; }

		public ProfilerInfos UseProfiler { get; set; }

		/// <summary>The preview of a snapshot when no picture of the website can be made.</summary>
		public Image NoScreenshotAvailableImage { get; set; }
	}
}
