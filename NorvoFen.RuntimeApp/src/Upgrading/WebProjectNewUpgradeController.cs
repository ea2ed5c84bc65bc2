namespace NorvoFen.RuntimeApp.Upgrading
{
	using System;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What the program's host adds to an upgrade run with the linked converter.</summary>
	public sealed class WebProjectNewUpgradeControllerAdditionalInformation
	{
		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		/// <summary>What checks PHP on the publishing server; the database upgrade needs none.</summary>
		public object PhpCheckEnvironment { get; set; }

		public Func<string, WebProject> QuickLoadWebProjectReadOnlyFunc { get; set; }
	}

	/// <summary>
	/// Upgrades a closed project with the converter linked into the program: its database gets the
	/// current schema, then the project is opened to fetch its layouts and widgets anew.
	/// </summary>
	public static class WebProjectNewUpgradeController
	{
		public static WebProjectUpgradePerformResult PerformUpgradeWithLinkedNewConverterRuntime(
			WebProjectUpgradePerformInformation info, WebProjectNewUpgradeControllerAdditionalInformation additionalInformation)
		{
			var result = WebProjectUpgradeController.UpgradeDatabase(info.WebProjectBaseFolderPath);
			result.IsMajorVersionUpgrade = info.IsMajorUpgrade;
			if (!result.DidSucceed())
			{
				return result;
			}

			CancelHelper.CheckThrowCancel(info.Progress);
			var project = info.QuickLoadWebProjectFunc(info.WebProjectBaseFolderPath);
			try
			{
				var sharedLayoutDownloaded = info.LayoutDownloader != null && info.LayoutDownloader.CheckDownloadSharedLayout(project, info.Progress);
				var layout = project.GetLayout(true);
				if ((layout != null && info.LayoutDownloader != null && info.LayoutDownloader.CheckDownloadLayout(project, layout, info.Progress)) || sharedLayoutDownloaded)
				{
					result.RebuildSuggestion = WebProjectUpgradePerformResult.RebuildType.WantRebuild;
				}
				if (info.WidgetDownloader != null && info.WidgetDownloader.CheckDownloadWidgets(project, info.Progress))
				{
					result.RebuildSuggestion = WebProjectUpgradePerformResult.RebuildType.WantRebuild;
				}
			}
			finally
			{
				WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			}
			return result;
		}
	}
}
