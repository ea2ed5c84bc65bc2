namespace NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// A project template: a ready website that a new project starts as a copy of. It is a folder
	/// that holds <see cref="ProjectTemplateConfiguration.FileName"/>, "preview.png" (its picture in the
	/// selection) and "Project", the project itself (its database and files).
	/// </summary>
	public sealed class ProjectTemplate
	{
		public const string ProjectFolderName = @"Project";
		public const string PreviewLargeImageFileName = @"preview.png";

		private ProjectTemplateConfiguration _configuration;

		public ProjectTemplate(ZlpDirectoryInfo baseFolderPath)
		{
			BaseFolderPath = baseFolderPath;
		}

		public ZlpDirectoryInfo BaseFolderPath { get; }

		public FolderScope Scope { get; set; }

		public ProjectTemplateConfiguration Configuration
		{
			get
			{
				if (_configuration == null)
				{
					var file = ConfigurationFilePath;
					_configuration = file.Exists ? ProjectTemplateConfiguration.Read(file) : new ProjectTemplateConfiguration();
				}
				return _configuration;
			}
		}

		public ZlpFileInfo ConfigurationFilePath => BaseFolderPath.CombineFile(ProjectTemplateConfiguration.FileName);

		public string FolderName => BaseFolderPath.Name;

		public string Name => string.IsNullOrEmpty(Configuration.ProjectTemplateName) ? FolderName : Configuration.ProjectTemplateName;

		public string NameForSorting => Name ?? string.Empty;

		/// <summary>The project the template is a copy of.</summary>
		public ZlpDirectoryInfo ProjectFolderPath => BaseFolderPath.CombineDirectory(ProjectFolderName);

		public ZlpFileInfo GetPreviewLargeImageFilePath()
		{
			return BaseFolderPath.CombineFile(PreviewLargeImageFileName);
		}

		public override string ToString() => Name;
	}

	public static class IncompleteProjectTemplateHelper
	{
		/// <summary>
		/// Whether a project template lacks its configuration or its project (its database), e.g.
		/// after a download broke off; such a template is fetched again.
		/// </summary>
		public static bool IsProjectTemplateIncomplete(ProjectTemplate projectTemplate)
		{
			if (projectTemplate == null)
			{
				return false;
			}

			return !projectTemplate.ConfigurationFilePath.Exists ||
			       !WebProject.GetDatabaseFilePath(projectTemplate.ProjectFolderPath).Exists;
		}
	}
}
