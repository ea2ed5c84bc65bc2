using EltaTor.Logging;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
using ZetaLongPaths;

namespace NorvoFen.TaskBarBuddy.HyperLinkChecking
{
    public sealed partial class TbbHyperLinkCheckingController
    {
        /// <summary>
        /// Checks the links in the articles of the project's pages; false when some are bad (they
        /// are kept in the project folder for the main program). A project that another program
        /// has open, or that must be upgraded first, is not checked (true).
        /// </summary>
        public bool Process(ZlpDirectoryInfo projectBaseFolderPath)
        {
            _projectBaseFolderPath = projectBaseFolderPath;
            if (new ProjectLockManager(null, projectBaseFolderPath).IsLockedByOther())
            {
                LogCentral.Current.Info("Project '" + projectBaseFolderPath + "' is locked by another process, not checking its links.");
                return true;
            }

            using (var project = new WebProject(new WebProjectContext { GlobalFolderEnvironment = RuntimeAppBaseHost.Current }, ReadOnlyMode.ReadOnly))
            {
                project.Load(new ZlpFileOrDirectoryInfo(projectBaseFolderPath.FullName));
                if (mustBeUpgraded(project))
                {
                    return true;
                }

                return new ProjectHyperLinkChecker(this).CheckProject(project, true, true).BrokenLinkCount == 0;
            }
        }

        private static bool isCanceled(EltaTor.Common.IO.Cancelable cancelable)
        {
            try
            {
                cancelable.CheckThrowCancel(null);
                return false;
            }
            catch (System.OperationCanceledException)
            {
                return true;
            }
        }
    }
}
