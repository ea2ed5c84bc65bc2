/*
 * Opens the send-project dialog modally over the active form for a project given either as a
 * loaded web project or as a folder path; both overloads end in the path-based one.
 */
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Upgrading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.Upgrading
{
    internal sealed class ProjectSendingActionController
    {
        readonly IRuntimeBusinessLogicHost _host;

        public ProjectSendingActionController(IRuntimeBusinessLogicHost host)
        {
            _host = host;
        }

        public void SendProject(WebProject webProject)
        {
            SendProject(webProject.ProjectFolderPath.FullName);
        }

        public void SendProject(string projectPath)
        {
            using(SendProjectForm form = new SendProjectForm())
            {
                // The dialog gets a null first argument and an UpgradeResult whose only set value
                // is the project base path.
                form.Initialize(null, getUpgradeResult(projectPath));
                form.ShowDialog(MainHost.IntelligentActiveForm);
            }
        }

        private UpgradeResult getUpgradeResult(string projectPath)
        {
            UpgradeResult result = new UpgradeResult();
            result.ProjectBasePath = projectPath;
            return result;
        }
    }
}
