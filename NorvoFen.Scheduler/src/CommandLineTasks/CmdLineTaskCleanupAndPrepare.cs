/*
 * Implements the "cleanup-and-prepare" command. For every project folder it walks all pages
 * beneath it, deeply, and refreshes each page's keywords. It logs once before and once after the
 * walk.
 */
#region Using Directives

using EltaTor.Logging;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

#endregion

namespace NorvoFen.Scheduler.CommandLineTasks
{
	sealed class CmdLineTaskCleanupAndPrepare
		: Base.CmdLineTaskBase
	{
		public override string CmdName => "cleanup-and-prepare";

		public override void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project)
		{
			LogCentral.Current.Info(@"Räume Projekt „" + project.SettingsGeneral.Title + @"“ auf...");

			// The All and AcceptAll modes mean inactive, hidden and dirty folders and pages are
			// not skipped.
			project.PageManager.GetAllProjectFolders(PageActiveMode.All, PageVisibleMode.All).ForEach(
				pf => project.PageManager.GetAllProjectFolderPagesDeep(pf.ID, PageActiveMode.All, PageDirtyMode.AcceptAll, StoreInformation.All)
					.ForEach(WebPageKeywordsHelper.UpdateKeywords));

			LogCentral.Current.Info(@"Projekt „" + project.SettingsGeneral.Title + @"“ erfolgreich aufgeräumt.");
		}
	}
}
