/*
 * Runs the scheduler's command-line work against one web project. Run loads the project, points
 * the GUI abstraction at the scheduler host, performs the listed commands in order, then starts
 * the blocking watch mode for a 'cont' switch. A finally block clears the GUI services even on
 * failure. Each command maps to one build, publish, database or import operation on the current
 * host's project.
 */
using System;
using System.Linq;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Gui;
using EltaTor.Logging;

namespace NorvoFen.Scheduler.Code.App
{
	internal sealed class Runner
	{
		public void Run()
		{
			loadWebProject();
			// Services are set after the project loads, so a load failure throws before they are
			// set and before the finally below is entered.
			setGuiServices();

			try
			{
				processTest();
				
				processCommandLineCommands();
			}
			finally
			{
				resetGuiServices();
			}
		}
		private static void processTest()
		{
		}

		private static void setGuiServices()
		{
			GuiAbstractor.Current.Services = AppHost.SchedulerHost.Current;
			GuiAbstractor.Current.LogTarget = AppHost.SchedulerHost.Current;
		}

		private static void resetGuiServices()
		{
			GuiAbstractor.Current.Services = null;
			GuiAbstractor.Current.LogTarget = null;
		}

		private static void loadWebProject()
		{
			var fi = new global::ZetaLongPaths.ZlpFileOrDirectoryInfo(
				new WebProjectHelper().NormalizeWebProjectPath(
					AppHost.SchedulerHost.Current, ProducerCommandLineInfo.Current.WebFileOrFolderPath));
			// A path that does not exist throws, so Run stops before any command runs.
			if (fi.Exists)
			{
				AppHost.SchedulerHost.Current.ClearWebProject();
				// The CheckOpen handler marks every check as successful, so the open check always
				// succeeds for this load.
				AppHost.SchedulerHost.Current.WebProject.Events.CheckOpen.Add(
					delegate(object x, WebProjectCheckOpenEventArgs y) { y.Success = true; });
				AppHost.SchedulerHost.Current.WebProject.Load(fi);
			}
			else
			{
				throw new Exception(string.Format("Web project '{0}' either not specified or does not exist.", fi.FullName));
			}
		}

		private static void processCommandLineCommands()
		{
			CommandLineCommands[] commands = ProducerCommandLineInfo.Current.CommandsToPerform;
			foreach (var command in commands)
			{
				doProcessCommand(command);
			}

			var nameValuePairs = ProducerCommandLineInfo.Current.GetNameValuePairs();
			// Each 'cont' pair starts a controller whose Run blocks until the user quits, so watch
			// mode starts only after all commands have run. A missing 'ignore' switch yields an
			// empty string and therefore no ignore patterns.
			foreach (var nameValuePair in nameValuePairs)
			{
				if (nameValuePair.Key == "cont")
				{
					var controller = new ContinousWatchModeController(AppHost.SchedulerHost.Current, AppHost.SchedulerHost.Current.WebProject, checkGetSwitchValue("ignore"));
					controller.Run();
				}
			}
		}

		/// <summary>
		/// Returns the value of the first pair whose key matches exactly and case-sensitively, or
		/// an empty string if none matches.
		/// </summary>
		private static string checkGetSwitchValue(string key)
		{
			var nameValuePairs = ProducerCommandLineInfo.Current.GetNameValuePairs();

			foreach (var nameValuePair in nameValuePairs)
			{
				if (nameValuePair.Key == key)
					return nameValuePair.Value;
			}

			return string.Empty;
		}

		private static void doProcessCommand(CommandLineCommands command)
		{
			LogCentral.Current.LogInfo(string.Format("Performing command line command '{0}'...", command));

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

				// Unhandled enum values are logged and skipped rather than thrown, so later
				// commands still run.
				default:
					LogCentral.Current.LogInfo(string.Format("Unknown/not supported command line command '{0}'.", command));
					break;
			}
		}

		/// <summary>
		/// Build and Publish use the simple variants, while Rebuild and Republish use the complete
		/// ones.
		/// </summary>
		private static void doForCommandLineBuild()
		{
			var controller = new BuildController();
			controller.BuildWebsiteSimple();
		}

		private static void doForCommandLineRebuild()
		{
			var controller = new BuildController();
			controller.BuildWebsiteComplete();
		}

		private static void doForCommandLinePublish()
		{
			var controller = new BuildController();
			controller.BuildAndPublishWebsiteSimple();
		}

		private static void doForCommandLineRepublish()
		{
			var controller = new BuildController();
			controller.BuildAndPublishWebsiteComplete();
		}

		private static void doForCommandLineCompactDatabase()
		{
			AppHost.SchedulerHost.Current.WebProject.DatabaseInformation.CompactDatabase(false);
		}

		private static void doForCommandLineExecuteCommand()
		{
			// The command name is compared lowercased, so 'Clear-Internal-Lists' also matches; any
			// other name does nothing.
			string commandToExecute = ProducerCommandLineInfo.Current.CommandToExecute.ToLowerInvariant();
			switch (commandToExecute)
			{
				case "clear-internal-lists":
					// The using block disposes the manager after DeleteAll, also when DeleteAll
					// throws.
					using(var pfom = new PublishFileOperationManager(
						AppHost.SchedulerHost.Current.WebProject, StoreInformation.All))
					{
						pfom.DeleteAll();
					}
					break;
			}
		}

		private static void doForCommandLineImportFromActiveDirectory()
		{
		    string configurationName = ProducerCommandLineInfo.Current.ImportUsersAndGroupFromActiveDirectoryConfigurationName;

            ActiveDirectoryImportConfiguration configuration = AppHost.SchedulerHost.Current.WebProject.
                SettingsGeneral.ActiveDirectoryImportConfigurations.GetByName(configurationName);
            // A configuration name with no match throws, and the exception propagates out of Run.
            if(configuration == null)
                throw new Exception("Configuration is null.");

            AppHost.SchedulerHost.Current.WebProject.UserManager.ImportFromActiveDirectory(
                configuration, null, StoreInformation.All);
		}
	}
}
