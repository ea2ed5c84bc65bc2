/*
 * Opens the send-project dialog for a web project, working from the project's base folder path.
 * The public entry point reduces the project to that full path. The private overload runs the
 * internet check first, then builds the modal form. It seeds the form with an upgrade-perform
 * result whose current and original base paths are the same folder.
 */
using System.Windows.Forms;
using EltaTor.Common.IO;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;

namespace NorvoFen.Main.Upgrading
{
    internal sealed class ProjectSendingActionController
    {
        public void SendProject(WebProject webProject, bool allowReceiverChange, bool isFromManualAction)
        {
            SendProject(webProject.BaseFolderPath.FullName, allowReceiverChange, isFromManualAction);
        }

        private void SendProject(string projectPath, bool allowReceiverChange, bool isFromManualAction)
        {
            // This check runs before the form is created, so a failed check throws and no dialog
            // appears.
            CheckInternetConnected();
            using (var cmpForm = new SendProjectForm
            {
                AllowReceiverChange = allowReceiverChange,
                IsFromManualAction = isFromManualAction
            })
            {
                // Initialize is called before ShowDialog, and its first argument is passed as
                // null.
                cmpForm.Initialize(null, getUpgradeResult(projectPath));
                // The using block disposes the form once the modal dialog returns.
                cmpForm.ShowDialog(MainHost.GetIntelligentActiveForm());
            }
        }

        public static void CheckInternetConnected()
        {
            InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(silentExceptionWhenCancelled: true, noCachedResult: false);
        }

        private WebProjectUpgradePerformResult getUpgradeResult(string projectPath)
        {
            return new WebProjectUpgradePerformResult
            {
                ProjectBasePath = projectPath,
                OriginalSourceProjectBasePath = projectPath
            };
        }
    }
}
