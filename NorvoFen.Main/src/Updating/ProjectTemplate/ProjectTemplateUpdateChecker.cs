/*
 * Builds the request payload for asking whether newer versions of installed project templates
 * exist. It gathers templates from the project-template folders, keeps only local-scope ones, and
 * pairs one entry per template with the environment information from
 * ProjectTemplateDownloadController.
 */
using ZetaLongPaths;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.CumulatedComponentsUpgrader;
using NorvoFen.Main.OnlineProjectTemplateLibrary;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;

namespace NorvoFen.Main.Updating.ProjectTemplate
{
	internal static class ProjectTemplateUpdateChecker
	{
		/// <summary>
		/// Lists only local-scope project templates for the update check, each identified by its
		/// base folder name.
		/// </summary>
		internal static OnlineProjectTemplateLibraryIsUpdatePresentInformation GetUpdateCheckInfoAll(WebProject project)
		{
			// The query is deferred, so the folders are read only when ToArray runs below; no
			// extra folders are passed beyond the searched ones.
			IEnumerable<RuntimeBusinessLogic.ProjectTemplates.Core.ProjectTemplate> enumerable = from l in ProjectTemplateSelectionController.GetAllProjectTemplates(MainHost.Instance.FolderScopeSearchHelper.GetFolders(FolderKind.ProjectTemplate, FolderSortOrder.ProSpot, Array.Empty<string>()), true)
			where l.Scope == FolderScope.Local
			select l;
			// With no local templates, ProjectTemplateInfos is an empty array but EnvironmentInfo
			// is still sent.
			return new OnlineProjectTemplateLibraryIsUpdatePresentInformation
			{
				EnvironmentInfo = ProjectTemplateDownloadController.GetUpdateCheckInfo(),
				ProjectTemplateInfos = (from projectTemplate in enumerable
				select new OnlineProjectTemplateLibrarySingleProjectTemplateInfo
				{
					// Only the last path segment is sent; a base folder ending in "Templates/Blog"
					// yields "Blog".
					ProjectTemplateFolderName = projectTemplate.BaseFolderPath.Name,
					HaveProjectTemplateVersionNumber = projectTemplate.Configuration.Version.ToString(),
					IsIncomplete = IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(projectTemplate),
					UseOnlyWhileCheckingForNewProjectTemplates = true
				}).ToArray<OnlineProjectTemplateLibrarySingleProjectTemplateInfo>()
			};
		}
	}
}
