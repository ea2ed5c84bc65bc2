/*
 * Loads the web project named on the command line, runs the queued command-line commands against
 * it, and leaves the GUI abstraction without services afterwards. The first load upgrades the
 * project, downloads any shared layout, layout and widgets, and reopens it after each step. A
 * second, plain load then reads it fresh from disk. The GUI abstractor points at the scheduler
 * host only while commands run. Commands run in the order given and read the project through
 * SchedulerHost.Current.
 */
using System.Linq;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.CommandLineTasks;
using NorvoFen.Scheduler.CommandLineTasks.Base;
using NorvoFen.Scheduler.Updating;

namespace NorvoFen.Scheduler.App
{
	internal sealed class Runner
	{
		/// <summary>
		/// The full load must come first: it throws when the path is missing, whereas the later
		/// plain load would just skip.
		/// </summary>
		public void Run()
		{
			loadWebProject();
			fastLoadWebProjectAgain();

			setGuiServices();
			try
			{
				processTest();
				processCommandLineCommands();
			}
			finally
			{
				// Runs even when a command throws, so the GUI abstractor does not keep referring
				// to the host after Run ends.
				resetGuiServices();
			}
		}

		static void processTest()
		{
		}

		static void setGuiServices()
		{
			GuiAbstractor.Current.Services = SchedulerHost.Current;
			GuiAbstractor.Current.LogTarget = SchedulerHost.Current;
		}

		static void resetGuiServices()
		{
			GuiAbstractor.Current.Services = null;
			GuiAbstractor.Current.LogTarget = null;
		}

		static void fastLoadWebProjectAgain()
		{
			var webProjectFileOrFolderInfo = new ZlpFileOrDirectoryInfo(
				WebProjectHelper.NormalizeWebProjectPath(ProducerCommandLineInfo.Current.WebFileOrFolderPath));

			// A missing path is skipped silently here; loadWebProject is the one that reports it.
			if (webProjectFileOrFolderInfo.Exists)
			{
				// The project is cleared and then fetched from the host again, so the load goes
				// into whatever instance the host holds after the clear.
				SchedulerHost.Current.ClearWebProject();
				var project = SchedulerHost.Current.Project;

				// Sets Success to true on every CheckOpen event, so that check never stops the
				// load.
				project.Events.CheckOpen.Add((_, y) => { y.Success = true; }, true);

				project.Load(webProjectFileOrFolderInfo);
			}
		}

		static void loadWebProject()
		{
			var webProjectFileOrFolderInfo = new ZlpFileOrDirectoryInfo(
				WebProjectHelper.NormalizeWebProjectPath(ProducerCommandLineInfo.Current.WebFileOrFolderPath));

			if (webProjectFileOrFolderInfo.Exists)
			{
				SchedulerHost.Current.ClearWebProject();
				var project = SchedulerHost.Current.Project;

				project.Events.CheckOpen.Add((_, y) => { y.Success = true; }, true);

				project.Load(webProjectFileOrFolderInfo);

				var context = project.Context;
				// Path and context are captured once, because each ReopenProject call may replace
				// the project variable through ref.
				var path = project.BaseFolderPath;

				// Each following step can change the project, so it is reopened after each one and
				// the next step works on the reopened instance.
				CmdLineTaskUpgradeProject.DoUpdateProject(project, path, context, false);
				LayoutDownloadController.CheckDownloadSharedLayout(project, null, null, false);
				CmdLineTaskUpgradeProject.ReopenProject(path, ref project, context);

				var layout = project.GetLayout(true);
				// The layout download runs only when GetLayout(true) returns a layout, but the
				// reopen below runs either way.
				if (layout != null) LayoutDownloadController.CheckDownloadLayout(project, layout, null, null, false);
				CmdLineTaskUpgradeProject.ReopenProject(path, ref project, context);

				WidgetDownloadController.CheckDownloadWidgets(project, null);
				CmdLineTaskUpgradeProject.ReopenProject(path, ref project, context);
			}
			else
			{
				throw new ZpSchedulerException("Web project „" + webProjectFileOrFolderInfo.FullName +
				                               "“ either not specified or does not exist.");
			}
		}

		static void processCommandLineCommands()
		{
			// An exception from one command stops the rest and leaves Run after the GUI services
			// are reset.
			foreach (var command in ProducerCommandLineInfo.Current.CommandsToPerform)
			{
				doProcessCommand(command);
			}
		}

		static void doProcessCommand(CommandLineCommands command)
		{
			EltaTor.Logging.LogCentral.Current.Info(
				string.Format("Performing command line command „{0}“...", command));

			switch (command)
			{
				case CommandLineCommands.Build:
					doForCommandLineBuild();
					break;

				case CommandLineCommands.Rebuild:
					doForCommandLineRebuild();
					break;

				case CommandLineCommands.Publish:
					doForCommandLinePublish();
					break;

				case CommandLineCommands.Republish:
					doForCommandLineRepublish();
					break;

				case CommandLineCommands.CompactDatabase:
					doForCommandLineCompactDatabase();
					break;

				case CommandLineCommands.ExecuteCommand:
					doForCommandLineExecuteCommand();
					break;

				case CommandLineCommands.ImportFromActiveDirectory:
					doForCommandLineImportFromActiveDirectory();
					break;
				// Unknown values are logged and skipped rather than thrown, so later commands
				// still run.
				default:
					EltaTor.Logging.LogCentral.Current.Info(
						string.Format("Unknown/not supported command line command „{0}“.", command));
					break;
			}
		}

		static void doForCommandLineBuild()
		{
			new BuildController().BuildWebsiteSimple();
		}

		static void doForCommandLineRebuild()
		{
			new BuildController().BuildWebsiteComplete();
		}

		static void doForCommandLinePublish()
		{
			new BuildController().BuildAndPublishWebsiteSimple();
		}

		static void doForCommandLineRepublish()
		{
			new BuildController().BuildAndPublishWebsiteComplete();
		}

		static void doForCommandLineCompactDatabase()
		{
			// Does nothing when the project has no database information.
			SchedulerHost.Current.Project.DatabaseInformation?.CompactDatabase();
		}

		static void doForCommandLineExecuteCommand()
		{
			var cmd = ProducerCommandLineInfo.Current.CommandToExecute;

			var taskObj = CmdLineTaskFactory.GetTask(cmd);

			// An unknown command name returns without running anything and without reloading the
			// project.
			if (taskObj == null) return;

			taskObj.Perform(ProducerCommandLineInfo.Current, SchedulerHost.Current.Project);
			// Reloads from disk so that later commands see what the task changed.
			fastLoadWebProjectAgain();
		}

		static void doForCommandLineImportFromActiveDirectory()
		{
			var configName = ProducerCommandLineInfo.Current.ImportUsersAndGroupFromActiveDirectoryConfigurationName;
			var config = SchedulerHost.Current.Project.SettingsGeneral.ActiveDirectoryImportConfigurations
			                          .GetByName(configName);
			if (config == null)
			{
				// Raised when no configuration has the given name, which also stops any remaining
				// commands.
				throw new ZpSchedulerException("Configuration is null.");
			}

			SchedulerHost.Current.Project.UserManager.ImportFromActiveDirectory(config, null, StoreInformation.All);
		}
	}
}
