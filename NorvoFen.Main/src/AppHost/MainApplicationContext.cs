/*
 * Runs the app's startup sequence and its message loop. DoRun decides from the command line, the
 * startup behaviour setting and two app settings whether to show the new-website wizard first. The
 * wizard's callback can create the main form early. Afterwards DoRun ensures the main form exists,
 * runs the loop on this context and then performs the exit steps. initializeMainForm creates and
 * shows the main form, and the _mainFormInitialized flag limits it to one run.
 */
using System.Configuration;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.App;
using NorvoFen.Main.Main.MainWindow.Core;
using ZetaLongPaths;
using NorvoFen.Main.Project.Creation;
using NorvoFen.RuntimeBase.Configuration;
using EltaTor.Common;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Tools.Licensing;
using System.Linq;

namespace NorvoFen.Main.AppHost
{
    public sealed class MainApplicationContext : ApplicationContext
    {
        private static bool autoLoadFirstProjectOnFirstAppStart => ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["autoLoadFirstProjectOnFirstAppStart"]);

        private static bool forceNewWebsiteWizardOnStartup => ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["forceNewWebsiteWizardOnStartup"]);

        /// <summary>
        /// A file or folder given on the command line always wins, so the wizard is wanted only
        /// without one and with AlwaysStartNewProject.
        /// </summary>
        private static bool wantShowNewWebsiteForm
        {
            get
            {
                if (ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists)
                {
                    return false;
                }

                var startBehaviour = MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour;
                return startBehaviour == StartupBehaviour.AlwaysStartNewProject;
            }
        }

        private MainForm? _mainForm;
        private bool _mainFormInitialized;
        private CreateNewWebsiteWizardForm3? _newWebsiteForm;

        internal void DoRun()
        {
            ZlpFileOrDirectoryInfo? wantLoad = null;
            DialogResult dret = DialogResult.None;

            // This is true when no project is known at startup: no command-line path exists, and
            // the behaviour is to start a new project.
            bool wasStartupWithoutKnownProject = wantShowNewWebsiteForm;

            // Setting forceNewWebsiteWizardOnStartup shows the wizard but leaves this flag false,
            // so the main form is then always created after the wizard closes.
            bool wasNewWebsiteWizardShown = wasStartupWithoutKnownProject && !autoLoadFirstProjectOnFirstAppStart;
            if (wasNewWebsiteWizardShown || forceNewWebsiteWizardOnStartup)
            {
                _newWebsiteForm = new CreateNewWebsiteWizardForm3
                {
                    ShowInTaskbar = true
                };
                MainForm = _newWebsiteForm;
                // Choosing a site in the wizard creates the main form at once, passing on whether
                // the wizard imported it, while the wizard dialog is still open.
                _newWebsiteForm.Initialize((_, fileOrFolderPath, _) =>
                {
                    wantLoad = fileOrFolderPath;
                    initializeMainForm(wantLoad, _newWebsiteForm.WasImport);
                    return true;
                }, true, false);

                dret = _newWebsiteForm.ShowDialog();
                // If the wizard closed without creating the main form, the context lets go of the
                // wizard as its main form. A later initializeMainForm then sets the real one.
                if (!_mainFormInitialized)
                {
                    MainForm = null;
                }
            }

            if (wasStartupWithoutKnownProject)
            {
                if (autoLoadFirstProjectOnFirstAppStart)
                {
                    wantLoad = getFirstProject();
                }
            }

            bool wantLoadNewProjectWithoutNewWizard = !wasNewWebsiteWizardShown;
            // Startup goes on when the wizard wasn't shown, when it closed with OK or Cancel, or
            // when a project is to be loaded. Any other dialog result leads straight to the exit
            // steps.
            if (wantLoadNewProjectWithoutNewWizard || dret == DialogResult.OK || dret == DialogResult.Cancel || wantLoad != null)
            {
                initializeMainForm(wantLoad, wasImport: false);

                // After the first successful start, the setting moves to continuing the last
                // project, so the next start no longer shows the wizard.
                if (dret == DialogResult.OK || wantLoad != null)
                {
                    if (MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour == StartupBehaviour.AlwaysStartNewProject)
                    {
                        MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour = StartupBehaviour.AlwaysContinueLastOpenedProject;
                    }
                }
                // This blocks until the context's main form closes. doExit then runs once on the
                // way out.
                Application.Run(this);

                doExit();
                return;
            }
            else
            {
                doExit();
            }
        }

        /// <summary>
        /// Returns the first subfolder, in GetDirectories order, that directly holds a .zpproject
        /// file, or null when the projects folder has no such subfolder.
        /// </summary>
        private static ZlpFileOrDirectoryInfo? getFirstProject()
        {
            var projectsFolder = MainHost.Instance.FolderStorageManager.ProjectsFolder;
            var dirProject = projectsFolder.GetDirectories().FirstOrDefault(f => f.GetFiles("*.zpproject").Length > 0);
            return dirProject == null ? null : new ZlpFileOrDirectoryInfo(dirProject);
        }

        /// <summary>
        /// IsExiting is set last, which the settings fetcher checks before and inside its queued
        /// work.
        /// </summary>
        private static void doExit()
        {
            MainHost.Instance.BindExceptions(true);
            FreewareExitController.CheckShow(null);
            MainHost.Instance.IsExiting = true;
        }

        /// <summary>
        /// Calls after the first do nothing, so the wizard callback and the later call in DoRun
        /// together still create only one main form.
        /// </summary>
        private void initializeMainForm(ZlpFileOrDirectoryInfo? wantLoad, bool wasImport)
        {
            if (!_mainFormInitialized)
            {
                _mainFormInitialized = true;
                _mainForm = new MainForm();
                MainForm = _mainForm;
                _mainForm.Initialize(wantLoad, wasImport);
                _mainForm.Show();
            }
        }
    }
}
