/*
 * Implements the "convert-to-sqlce" command. Perform first reopens the project through the upgrade
 * task's ReopenProject, which may replace the project reference. DoConvertProject then checks the
 * database type. A project already on SQL CE is left as it is. Any other project is moved with a
 * SQL CE move configuration built from its configuration file path.
 */
#region Using Directives

using EltaTor.Logging;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;

#endregion

namespace NorvoFen.Scheduler.CommandLineTasks
{
	sealed class CmdLineTaskConvertProjectToSqlCe
		: Base.CmdLineTaskBase
	{
		public override string CmdName => "convert-to-sqlce";

		public override void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project)
		{
			LogCentral.Current.Info(@"Prüfe auf Konvertierung von Projekt „" + project.SettingsGeneral.Title + @"“ nach SQL CE.");

			// Context and base path are read before the call, because ReopenProject takes project
			// by ref and may replace it.
			var context = project.Context;

			var baseFolderPath = project.BaseFolderPath.Clone();
			CmdLineTaskUpgradeProject.ReopenProject(baseFolderPath, ref project, context);

			DoConvertProject(project);
		}

		private static void DoConvertProject(WebProject project)
		{
			if (project.DatabaseInformation?.DatabaseType == WebDatabaseType.SqlCe)
			{
				LogCentral.Current.Info(@"Project „" + project.SettingsGeneral.Title + @"“ muss nicht nach SQL CE konvertiert werden.");
				return;
			}

			// When DatabaseInformation is null, the helper receives a null configuration file
			// path.
			var helper = new ProjectMoveDatabaseHelper(project.DatabaseInformation?.ConfigurationFileSettings.ConfigFilePath);
			var moveConfig = helper.MakeSqlCeMoveConfiguration();

			var mover = new ProjectMover(project, moveConfig);

			LogCentral.Current.Info(@"Projekt „" + project.SettingsGeneral.Title + @"“ muss nach SQL CE konvertiert werden.");
			mover.Move();
			LogCentral.Current.Info(@"Projekt „" + project.SettingsGeneral.Title + @"“ erfolgreich nach SQL CE konvertiert.");
		}
	}
}
