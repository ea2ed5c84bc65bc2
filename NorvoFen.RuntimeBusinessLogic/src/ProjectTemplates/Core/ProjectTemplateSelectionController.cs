namespace NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Configuration;
	using ZetaLongPaths;

	public static class ProjectTemplateSelectionController
	{
		/// <summary>
		/// The project templates in the folders found (each sub folder that holds a
		/// <see cref="ProjectTemplateConfiguration.FileName"/>), in the order of the folders; without
		/// <paramref name="includeIncomplete"/> the incomplete ones are left out. The import
		/// boilerplate is not offered for selection.
		/// </summary>
		public static IEnumerable<ProjectTemplate> GetAllProjectTemplates(FolderScopeSearchFolders folders, bool includeIncomplete)
		{
			return getAll(folders, includeIncomplete).Where(t => !t.Configuration.IsImportBoilerplate);
		}

		/// <summary>The template a website import starts from; null when none is found.</summary>
		public static ProjectTemplate GetImportBoilerplateProjectTemplate(FolderScopeSearchFolders folders, bool includeIncomplete)
		{
			return getAll(folders, includeIncomplete).FirstOrDefault(t => t.Configuration.IsImportBoilerplate);
		}

		private static IEnumerable<ProjectTemplate> getAll(FolderScopeSearchFolders folders, bool includeIncomplete)
		{
			foreach (var folder in folders)
			{
				foreach (var templateFolder in folder.FolderPath.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
				{
					if (!templateFolder.CombineFile(ProjectTemplateConfiguration.FileName).Exists)
					{
						continue;
					}

					var template = new ProjectTemplate(templateFolder) { Scope = folder.Scope };
					if (includeIncomplete || !IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(template))
					{
						yield return template;
					}
				}
			}
		}
	}
}
