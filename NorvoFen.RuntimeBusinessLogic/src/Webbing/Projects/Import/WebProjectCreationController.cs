namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import
{
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using ZetaLongPaths;

	/// <summary>
	/// Creates a new project: a folder in the projects folder, named after the website, with a new
	/// database that holds the title, a first project folder and the root file category.
	/// </summary>
	public class WebProjectCreationController
	{
		private readonly WebProjectCreateContext _context;

		public WebProjectCreationController(WebProjectCreateContext context)
		{
			_context = context;
		}

		public WebProjectCreateResult CreateProject(WebProjectCreateInformation2 information)
		{
			var projectsFolder = information.GlobalFolderEnvironment.FolderStorageManager.ProjectsFolder;
			var folder = CreateProjectFolder(projectsFolder, information.WebName);

			var template = information.ProjectTemplate;
			if (template != null && WebProject.GetDatabaseFilePath(template.ProjectFolderPath).Exists)
			{
				// The new project starts as a copy of the template's project.
				report(string.Format(@"Die Projektvorlage „{0}“ wird kopiert …", template.Name));
				copyFolder(template.ProjectFolderPath, folder);
			}
			else
			{
				report(@"Die Projektdatenbank wird erstellt …");
				ProjectDataQuerier.CreateDatabase(WebProject.GetDatabaseFilePath(folder).FullName);
			}

			var project = new WebProject(_context.Context ?? new WebProjectContext(), ReadOnlyMode.IgnoreReadOnly);
			project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
			project.Load(new ZlpFileOrDirectoryInfo(folder));
			try
			{
				report(@"Die Einstellungen werden geschrieben …");
				project.SettingsGeneral.Title = information.WebName;
				project.SettingsGeneral.Store();

				if (project.PageManager.ProjectFolderCount() == 0)
				{
					var projectFolder = project.PageManager.FactorNewProjectFolder();
					projectFolder.Name = information.WebName;
					projectFolder.OrderPosition = project.PageManager.GetMaxChildPosition(null) + 1;
					projectFolder.Store();
				}

				// The file dialogs show and import into the first root file category.
				if (project.AssetManager.GetRootAssetCategories(AssetType.File).Count == 0)
				{
					new WebAssetCategory(project) { Type = AssetType.File, Name = @"Dateien" }.Store();
				}

				information.FinishAction?.Invoke(project);
			}
			finally
			{
				project.Close();
			}

			return new WebProjectCreateResult { ProjectFileOrFolderPath = new ZlpFileOrDirectoryInfo(folder) };
		}

		/// <summary>
		/// A new, empty folder for a project: the website's name without the characters a file
		/// name must not have, with " (2)", " (3)" ... when a folder of that name exists.
		/// </summary>
		public static ZlpDirectoryInfo CreateProjectFolder(ZlpDirectoryInfo projectsFolder, string webName)
		{
			var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
			var name = new string((webName ?? string.Empty).Trim().Select(c => invalid.Contains(c) ? '_' : c).ToArray());
			if (name.Length == 0)
			{
				name = @"Website";
			}

			var folder = projectsFolder.CombineDirectory(name);
			for (var i = 2; folder.Exists; i++)
			{
				folder = projectsFolder.CombineDirectory(string.Format(@"{0} ({1})", name, i));
			}

			folder.Create();
			return folder;
		}

		private static void copyFolder(ZlpDirectoryInfo source, ZlpDirectoryInfo destination)
		{
			destination.CheckCreate();
			foreach (var file in source.GetFiles())
			{
				file.CopyTo(destination.CombineFile(file.Name).FullName, true);
			}
			foreach (var child in source.GetDirectories())
			{
				copyFolder(child, destination.CombineDirectory(child.Name));
			}
		}

		private void report(string message)
		{
			_context.ProgressAction?.Invoke(message);
		}
	}
}
