using System;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.Main.Tools.HyperLinkChecking;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Main.MainWindow.Core
{
    /// <summary>
    /// Carries out the jobs the command line asks for once the project named there is loaded
    /// ("-build", "-rebuild", "-publish", "-republish", "-compactdatabase", "-command x"), in the
    /// order given, through the main window's commands; then, when their jobs have finished, raises
    /// <see cref="CommandLineProcessed"/> (the main window quits there when "-quit" was given).
    /// </summary>
    internal sealed class CommandLineProcessor
    {
        private readonly IWin32Window _owner;

        public CommandLineProcessor(IWin32Window owner)
        {
            _owner = owner;
        }

        public event EventHandler CommandLineProcessed;

        public void ProcessCommandLine()
        {
            try
            {
                foreach (var command in ProducerCommandLineInfo.Current.CommandsToPerform)
                {
                    doProcessCommand(command);
                }
            }
            finally
            {
                raiseWhenJobsFinished();
            }
        }

        /// <summary>
        /// The build and publish jobs run in the main window's queue: the commands are done once it is idle again and
        /// the dialog a job ended with (a failed publish's error) is closed (mono's Application.Exit ends only the
        /// innermost message loop, so quitting from within the dialog would leave the program running).
        /// </summary>
        private void raiseWhenJobsFinished()
        {
            if ((_owner as MainForm)?.IsBackgroundRenderingPublishingIdle == false || Application.OpenForms.Cast<Form>().Any(form => form.Modal))
            {
                new GuiTimer(GuiTimer.ShortDelay, raiseWhenJobsFinished, null);
            }
            else
            {
                CommandLineProcessed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Carries out one command (e.g. after a project upgrade), as if the command line asked for it.</summary>
        public void ProcessCommand(CommandLineCommands command)
        {
            doProcessCommand(command);
        }

        private void doProcessCommand(CommandLineCommands command)
        {
            LogCentral.Current.Info(string.Format("Performing command line command „{0}“...", command));

            switch (command)
            {
                case CommandLineCommands.Build:
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
                    break;

                case CommandLineCommands.Rebuild:
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
                    break;

                case CommandLineCommands.Publish:
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteSimple);
                    break;

                case CommandLineCommands.Republish:
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteComplete);
                    break;

                case CommandLineCommands.CompactDatabase:
                    MainHost.Instance.Project.DatabaseInformation?.CompactDatabase();
                    break;

                case CommandLineCommands.ExecuteCommand:
                    doExecuteCommand(ProducerCommandLineInfo.Current.CommandToExecute);
                    break;

                default:
                    LogCentral.Current.Info(string.Format("Unknown/not supported command line command „{0}“.", command));
                    break;
            }
        }

        /// <summary>The commands the tray companion starts the program with (the same it sends a running one).</summary>
        private void doExecuteCommand(string command)
        {
            switch (command)
            {
                case "show-check-hyperlinks-dialog":
                    CheckHyperLinkShower.Show(_owner);
                    break;

                case "show-time-planning-dialog":
                    TimePlanningUIController.ShowAll(_owner);
                    break;

                default:
                    LogCentral.Current.Info(string.Format("Unknown command line command „{0}“.", command));
                    break;
            }
        }
    }
}
