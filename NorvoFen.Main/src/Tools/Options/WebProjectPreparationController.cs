using System;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Tools.Options
{
	/// <summary>
	/// What the preparation of projects needs from the program, filled by the options action.
	/// </summary>
	internal sealed class WebProjectPreparationControllerContext
	{
		public WebProjectContext Context { get; set; }
		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }
		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }
		public IBackupEnvironment BackupEnvironment { get; set; }
		public Func<string> UpgradeModuleDownloader { get; set; }
		public IntPtr ParentWindowHandle { get; set; }
		public Func<string, string> GetOnlineCommandUrl { get; set; }
	}

	/// <summary>
	/// Prepares the projects in a folder before the manufacturer ships them to a customer.
	/// Written from its caller only: each project folder right inside the folder is opened (so
	/// its database is loaded and brought to the current schema) and closed again.
	/// </summary>
	internal sealed class WebProjectPreparationController
	{
		private readonly WebProjectPreparationControllerContext _context;

		public WebProjectPreparationController(WebProjectPreparationControllerContext context)
		{
			_context = context;
		}

		public void PrepareProjectsForPackagingByManufacturerToCustomer(string folderPath)
		{
			var folder = new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(folderPath));
			foreach (var projectPath in new WebProjectHelper().GetOpenableWebProjectsPaths(folder))
			{
				var wp = new WebProject(_context.Context);
				try
				{
					wp.Load(projectPath);
				}
				finally
				{
					wp.Close();
				}
			}
		}
	}
}
