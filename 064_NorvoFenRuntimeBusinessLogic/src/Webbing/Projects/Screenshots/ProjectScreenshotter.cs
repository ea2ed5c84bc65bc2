namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Screenshots
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Threading;
	using System.Windows.Forms;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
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

		private static readonly Size PageSize = new Size(1280, 960);
		private static readonly Size PictureSize = new Size(320, 240);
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
				Exception error = null;

				// The browser control needs a thread of its own with a message loop.
				var thread = new Thread(() =>
				{
					try
					{
						using (var browser = new WebBrowser { ScrollBarsEnabled = false, ScriptErrorsSuppressed = true, Size = PageSize })
						{
							var done = false;
							browser.DocumentCompleted += (s, e) => done = true;
							browser.Navigate(url);

							var until = DateTime.UtcNow + Timeout;
							while (!done && DateTime.UtcNow < until)
							{
								Application.DoEvents();
								Thread.Sleep(50);
							}

							if (!done)
							{
								throw new TimeoutException($@"The start page „{url}“ did not load within {Timeout.TotalSeconds} seconds.");
							}

							using (var page = new Bitmap(PageSize.Width, PageSize.Height))
							using (var picture = new Bitmap(PictureSize.Width, PictureSize.Height))
							{
								browser.DrawToBitmap(page, new Rectangle(Point.Empty, PageSize));
								using (var g = Graphics.FromImage(picture))
								{
									g.DrawImage(page, new Rectangle(Point.Empty, PictureSize));
								}

								picture.Save(filePath.FullName, ImageFormat.Png);
							}
						}
					}
					catch (Exception x)
					{
						error = x;
					}
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.IsBackground = true;
				thread.Start();
				thread.Join();

				if (error != null)
				{
					throw error;
				}

				LogCentral.Current.Info($@"Screenshot of project '{project.BaseFolderPath.FullName}' saved to '{filePath.FullName}'.");
			}
			catch (Exception x) when (information.IgnoreErrors)
			{
				LogCentral.Current.Warn(x, "No screenshot of the project was taken.");
			}
		}
	}
}
