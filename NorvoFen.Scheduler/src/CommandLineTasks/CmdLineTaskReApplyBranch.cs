/*
 * Implements the "re-apply-branch" command. It reads the "branch" argument and expands its path
 * macros, then requires that the named file or folder exists; otherwise it throws
 * ZpSchedulerException. It imports the branch content after clearing the existing content. It then
 * imports the logo again without clearing. Finally it runs the cleanup-and-prepare task so that
 * page keywords are refreshed.
 */
#region Using Directives

using EltaTor.Logging;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Header;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Scheduler.App;

#endregion

namespace NorvoFen.Scheduler.CommandLineTasks
{
	sealed class CmdLineTaskReApplyBranch
		: Base.CmdLineTaskBase
	{
		public override string CmdName => "re-apply-branch";

		public override void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project)
		{
			// A null result becomes an empty string, so the check below reports a missing argument
			// instead of failing later.
			var sourcePath = (LogCentral.ExpandFilePathMacros(cmdLineInfo.GetValue("branch")) ?? string.Empty);
			var branchPath = new ZetaLongPaths.ZlpFileOrDirectoryInfo(sourcePath);
			if (string.IsNullOrEmpty(sourcePath)) throw new ZpSchedulerException("Branchen-Datei oder -Ordner in Befehlszeile nicht angegeben.");
			if (!branchPath.Exists) throw new ZpSchedulerException($"Branchen-Datei oder -Ordner „{branchPath}“ ist nicht vorhanden.");

			LogCentral.Current.Info($"Wende Branche „{branchPath}“ auf Projekt „{project.SettingsGeneral.Title}“ an...");

			BranchContentImportController.Import(new BranchContentImportInformation
			{
				SourcePath = branchPath,
				WebProject = project,
				ClearAllBefore = true,
				HeaderArticleImageScalingInformation = new HeaderArticleImageScalingInformation(),
			});

			// ClearAllBefore is false, so this second pass does not clear the content the full
			// import just brought in.
			BranchContentImportController.ImportLogoOnly(new BranchContentImportInformation
			{
				SourcePath = branchPath,
				WebProject = project,
				ClearAllBefore = false,
			});

			new CmdLineTaskCleanupAndPrepare().Perform(cmdLineInfo, project);

			LogCentral.Current.Info($"Branche „{branchPath}“ erfolgreich auf Projekt „{project.SettingsGeneral.Title}“ angewendet.");
		}
	}
}
