namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Screenshots
{
	using System;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Printing;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>What <see cref="ProjectScreenshotter"/> takes a picture of, and how.</summary>
	public sealed class ProjectScreenshotterInformation
	{
		public WebProject Project { get; set; }

		public RenderEngineContext RenderingContext { get; set; }

		public LoggingInfos LoggingInfos { get; set; }

		public ProfilerInfos UseProfiler { get; set; }

		/// <summary>The folder of the printing module (the external engine that draws pages).</summary>
		public ZlpDirectoryInfo PrintingEngineExeFolderPath { get; set; }

		/// <summary>Log a failure instead of throwing it (e.g. while the project closes).</summary>
		public bool IgnoreErrors { get; set; }
	}

	/// <summary>
	/// Takes a picture of a project's start page as the preview web server shows it and keeps it
	/// in the project folder (<see cref="ScreenshotFileName"/>), e.g. for the list of projects.
	/// </summary>
	public static class ProjectScreenshotter
	{
		public const string ScreenshotFileName = @"screenshot.png";

		private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

		public static ZlpFileInfo GetScreenshotFilePath(WebProject project)
		{
			return project.BaseFolderPath.CombineFile(ScreenshotFileName);
		}

		public static void CreateScreenshot(ProjectScreenshotterInformation information)
		{
			try
			{
				var project = information.Project;
				var url = information.RenderingContext?.PreviewOutputWebServerEnvironment?.InternalPreviewBaseFullAbsoluteUrl;
				if (project == null || !project.IsLoaded || string.IsNullOrEmpty(url))
				{
					return;
				}

				var filePath = GetScreenshotFilePath(project);

				// The printing module draws the page into the picture, as it makes the website's PDF.
				var until = DateTime.UtcNow + Timeout;
				WebsitePrintingController.RunEngine(information.PrintingEngineExeFolderPath, url, filePath, () =>
				{
					if (DateTime.UtcNow > until)
					{
						throw new TimeoutException($@"The start page „{url}“ was not drawn within {Timeout.TotalSeconds} seconds.");
					}
				});

				LogCentral.Current.Info($@"Screenshot of project '{project.BaseFolderPath.FullName}' saved to '{filePath.FullName}'.");
			}
			catch (Exception x) when (information.IgnoreErrors)
			{
				LogCentral.Current.Warn(x, "No screenshot of the project was taken.");
			}
		}
	}
}
