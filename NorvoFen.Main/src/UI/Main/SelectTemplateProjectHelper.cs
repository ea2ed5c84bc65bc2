/*
 * Wraps a folder browser dialog that keeps reopening until the user either cancels or picks a
 * folder that TemplateHelper accepts as a template project. The chosen path is then read from
 * FolderPath, so ShowDialog must be called first.
 */
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common.IO;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Template.Core;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Main {
    public class SelectTemplateProjectHelper {
        private readonly Form _parentForm;
        private readonly string _initialFolderPath;
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public SelectTemplateProjectHelper(Form parentForm, string initialFolderPath) {
            _parentForm = parentForm;
            _initialFolderPath = initialFolderPath;
        }

        public DialogResult ShowDialog() {
            while (true) {
                // Each retry starts again at the initial folder rather than at the rejected
                // selection.
                _dialog.SelectedPath = _initialFolderPath;
                _dialog.ShowNewFolderButton = false;
                _dialog.Description = Resources.Str_UIMain_SelectATemplateProjectFolder;
                DialogResult result = _dialog.ShowDialog(_parentForm);
                // Cancel or any other non-OK result ends the loop at once, without validating the
                // path.
                if (result != DialogResult.OK) {
                    return result;
                }
                bool isValid = TemplateHelper.IsValidTemplatePath(new FileOrDirectoryInfo(_dialog.SelectedPath));
                if (isValid) {
                    return result;
                }
                // An invalid folder shows this message, and the loop then reopens the dialog.
                MainHost.Current.MessageBoxShow(_parentForm, Resources.Str_UIMain_SelectAFolderWithANorvoFenTemplateProject, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads the dialog's current path, so it holds a validated folder only after ShowDialog
        /// has returned OK.
        /// </summary>
        public string FolderPath { get { return _dialog.SelectedPath; } }
    }
}
