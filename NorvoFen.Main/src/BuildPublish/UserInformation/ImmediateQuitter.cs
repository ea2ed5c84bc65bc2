/*
 * Ends the application at once by killing the current process after setting MainHost's IsExiting
 * flag. wantConfirmExit always returns false, so the confirmation message box is never shown and
 * the quit branch is always taken. The other branch resets the parent's DialogResult to None and
 * would run only if the user declined the confirmation.
 */
using System.Diagnostics;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Logging;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
    public static class ImmediateQuitter
    {
        /// <summary>
        /// Fixed at false, which short-circuits the condition in DoQuit before any message box is
        /// built.
        /// </summary>
        private static bool wantConfirmExit
        {
            get
            {
                return false;
            }
        }

        public static void DoQuit(Form parent)
        {
            // A null parent falls back to the active form, which then owns the confirmation box.
            if (parent == null) parent = (Form) MainHost.GetIntelligentActiveForm();

            if (!wantConfirmExit ||
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = parent,
                        Text = Properties.Resources.Str_ErrorForm_ConfirmQuit,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                        .SetButtonText(DialogResult.Yes, Properties.Resources.SR_QuitApplication)
                        .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // Set before Kill, so the flag is already true when termination begins.
                MainHost.Instance.IsExiting = true;
                // Kill terminates the current process, so the Exit and Close calls after it run
                // only if the process is still alive.
                Process.GetCurrentProcess().Kill();
                Application.Exit();
                parent.Close();
            }
            else
            {
                // Resetting DialogResult to None keeps a dialog parent open after the user
                // declines to quit.
                parent.DialogResult = DialogResult.None;
            }
        }
    }
}
