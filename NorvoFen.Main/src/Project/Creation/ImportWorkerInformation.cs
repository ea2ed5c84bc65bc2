/*
 * Holds the settings for one import job: where to fetch from and download to, whether to import or
 * rebuild, and a callback taking a WebProject.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Project.Creation;

public class ImportWorkerInformation
{
	public string SourceUrl { get; set; }

	public string SourceCmsType { get; set; }

	public string DownloadToFolderPath { get; set; }

	public bool DownloadOnlyNoImport { get; set; }

	public bool RebuildAfterImport { get; set; }

	public Action<WebProject> FinishAction { get; set; }
}
