/*
 * Asks the user for a web project folder and keeps asking until a valid one is picked or the
 * dialog is cancelled. Each pick is checked by WebProjectHelper.IsValidWebPath. A folder that
 * fails the check brings up a message box, and then the dialog opens again. FolderPath reads the
 * dialog's selected path, so it is meaningful only after ShowDialog returns OK.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.AppHost
{
    public class SelectWebProjectHelper
    {
        #region Constructor

        public SelectWebProjectHelper(Form parentForm, string initialFolderPath)
        {
            _parentForm = parentForm;
            _initialFolderPath = initialFolderPath;
        }
        #endregion Constructor


        #region Methods

        public DialogResult ShowDialog()
        {
            // The loop ends only on cancel or a valid folder, so the method never returns OK for
            // an invalid path.
            while (true)
            {
                // SelectedPath is reset on every pass, so after a rejected pick the dialog reopens
                // at the initial folder, not at the rejected one.
                _dialog.SelectedPath = _initialFolderPath;
                _dialog.ShowNewFolderButton = false;
                _dialog.Description = Resources.Str_SelectWebProjectHelper_PleaseSelectAWebProjectFolder;
                DialogResult result = _dialog.ShowDialog(_parentForm);
                if (result != DialogResult.OK)
                    return result;
                WebProjectHelper helper = new WebProjectHelper();
                if (helper.IsValidWebPath(new ZlpFileOrDirectoryInfo(_dialog.SelectedPath)))
                    return result;

                MainHost.Instance.MessageBoxShow(_parentForm, 
                                            Resources.Str_SelectWebProjectHelper_SelectAFolderWithANorvoFenWebProject,
                                            RuntimeBaseConfiguration.ApplicationTitle,
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Asterisk);
            }
        }
        #endregion Methods


        #region Properties

        /// <summary>
        /// A new directory object is built on each read from the dialog's current path.
        /// </summary>
        public ZlpDirectoryInfo FolderPath { get { return new ZlpDirectoryInfo(_dialog.SelectedPath); } }
        #endregion Properties


        #region Private Members

        /// <summary>
        /// The one dialog instance is reused on every pass of the loop and read later by
        /// FolderPath.
        /// </summary>
        readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();
        readonly Form _parentForm;
        readonly string _initialFolderPath;
        #endregion Private Members

    }
}
