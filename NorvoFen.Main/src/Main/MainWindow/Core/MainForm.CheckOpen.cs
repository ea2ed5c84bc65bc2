/*
 * Decides who the current user is when a project is opened, and resets the host after a project
 * closes. webProject_CheckOpen runs its whole body on the form's thread through
 * FormHelper.SyncInvoke and tries three sources in order. The first is a user name and password
 * from the command line. The second is the project's automatic log-on name, used only when user
 * management is off or the license lacks the feature. The last is the interactive login dialog. A
 * failed command-line log-on or a cancelled dialog throws out of the handler, while a failed
 * automatic log-on only falls back to the dialog.
 */
using System;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.LicensingV16;
using NorvoFen.Main.Project.Accounting;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.MainWindow.Core
{
    // Joined from the older main window (Main/MainWindow/MainForm.DialogsAndStartup.cs): the log-on when a
    // project opens, on the current project model (the current user is a WebUser).
    public partial class MainForm
    {
        /// <summary>
        /// After the project was closed: the host gets a fresh empty project (keeping the event
        /// handlers). The main controls were cleared when the project closed (webProject_Closing);
        /// with no project open (at the start) there is nothing to clear, and the start shows the
        /// logging bar itself.
        /// </summary>
        private void afterWebProjectClosed()
        {
            this.SyncOrAsyncInvoke(
                AsyncMode.SyncThenAsync,
                delegate
                {
                    // The project is replaced before PerformUpdateUI runs, so the refresh sees the
                    // empty project rather than the closed one.
                    MainHost.Instance.ClearWebProject();
                    PerformUpdateUI();
                });
        }

        private void webProject_CheckOpen(object sender, WebProjectCheckOpenEventArgs e)
        {
            FormHelper.SyncInvoke(this, () =>
                                {
                                    var webProject = (WebProject)sender;
                                    // The cloud write lock is checked before any user is chosen,
                                    // on every one of the three log-on paths.
                                    webProject.CloudManager.CheckWriteLock();
                                    // Command-line credentials take precedence; when a name is
                                    // given, neither automatic log-on nor the dialog is tried.
                                    if (!string.IsNullOrEmpty(ProducerCommandLineInfo.Current.UserName))
                                    {
                                        WebUser u = webProject.UserManager.GetUserBySamName(
                                            ProducerCommandLineInfo.Current.UserName, UserRetrieveActiveMode.OnlyActive);
                                        // An inactive, missing or empty user, or a wrong password,
                                        // ends the open with an exception instead of falling back
                                        // to the dialog.
                                        if (u != null && !u.IsEmpty &&
                                            u.CanLogin(ProducerCommandLineInfo.Current.Password))
                                        {
                                            webProject.SettingsGeneral.CurrentUser = u;
                                        }
                                        else
                                        {
                                            throw new ApplicationException(Properties.Resources.Str_UIMain_LoginFailed);
                                        }
                                    }
                                    else
                                    {
                                        // Automatic log-on applies when the project disables user
                                        // management or the license lacks the user-and-rights
                                        // feature; otherwise the dialog is shown straight away.
                                        if (webProject.SettingsGeneral.UserManagementDisabled || !LicenseManager.Instance.HasFeature(FeatureTypes.UserAndRightsManagement))
                                        {
                                            try
                                            {
                                                // Without an automatic log-on name the project's default user
                                                // (its administrator) is the current user.
                                                if (string.IsNullOrEmpty(webProject.SettingsGeneral.AutoLogonUserName))
                                                {
                                                    webProject.SettingsGeneral.CurrentUser = null;
                                                    // This return leaves only the delegate passed to
                                                    // SyncInvoke, so the login dialog below is skipped.
                                                    return;
                                                }
                                                WebUser u = webProject.UserManager.GetUserBySamName(webProject.SettingsGeneral.AutoLogonUserName, UserRetrieveActiveMode.OnlyActive);
                                                if (u != null && !u.IsEmpty)
                                                {
                                                    webProject.SettingsGeneral.CurrentUser = u;
                                                    return;
                                                }
                                                else
                                                {
                                                    // User management is switched back on and stored
                                                    // before throwing. Later opens then skip automatic
                                                    // log-on unless the license lacks the feature.
                                                    webProject.SettingsGeneral.UserManagementDisabled = false;
                                                    webProject.SettingsGeneral.Store();
                                                    // This exception is caught just below, so an unknown
                                                    // automatic log-on name leads to the login dialog
                                                    // rather than a failed open.
                                                    throw new ApplicationException(string.Format( Properties.Resources.Str_UIMain_AutomaticLoginFailed,  webProject.SettingsGeneral.AutoLogonUserName));
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any exception inside the try block lands here,
                                                // including a failed lookup. It is logged only at
                                                // Info level before control falls through to the
                                                // dialog.
                                                LogCentral.Current.Info(
                                                    ex,
                                                    "Auto login failed. Ignoring and continuing with normal login.");
                                            }
                                        }
                                        // The splash screen is hidden first so it does not cover
                                        // the modal login dialog.
                                        SplashScreenHider.HideSplashScreen();
                                        var frm = new WebProjectLoginForm(webProject);
                                        try
                                        {
                                            // The form is its own user state, so the CheckPassword
                                            // delegate receives it back through userState and
                                            // reads the typed password from it.
                                            frm.UserState = frm;
                                            frm.CheckPassword +=
                                                delegate(string userName, object userState)
                                                    {
                                                        var f =
                                                            (WebProjectLoginForm)
                                                            userState;
                                                        WebUser u = webProject.UserManager.GetUserBySamName(
                                                            userName, UserRetrieveActiveMode.OnlyActive);
                                                        // Starting empty matters because, when no user is
                                                        // found, CanLogin is not called and this empty hint
                                                        // replaces any hint from an earlier attempt.
                                                        string additionalHintText = string.Empty;
                                                        // Only active, non-empty users can pass. The hint
                                                        // from CanLogin is shown in both outcomes, so a
                                                        // rejected attempt can still explain itself.
                                                        if (u != null && !u.IsEmpty &&
                                                            u.CanLogin(f.Password, out additionalHintText))
                                                        {
                                                            f.AdditionalHint = additionalHintText;
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            f.AdditionalHint = additionalHintText;
                                                            return false;
                                                        }
                                                    };

                                            DialogResult dr = frm.ShowDialog(this);
                                            if (dr == DialogResult.OK)
                                            {
                                                // The user is looked up again by the accepted name,
                                                // because the CheckPassword delegate returns only
                                                // true or false and keeps no user.
                                                WebUser u = webProject.UserManager.GetUserBySamName(frm.UserName,
                                                                                                    UserRetrieveActiveMode
                                                                                                        .OnlyActive);
                                                // If the user cannot be found again, an exception is
                                                // thrown rather than leaving CurrentUser set to
                                                // null.
                                                if (u == null)
                                                {
                                                    throw new NullReferenceException();
                                                }
                                                webProject.SettingsGeneral.CurrentUser = u;
                                            }
                                            else
                                            {
                                                // Cancelling the dialog throws a warning-style
                                                // MessageBoxException carrying the text to show, so
                                                // the open does not continue without a user.
                                                throw new MessageBoxException(Properties.Resources.Str_UIMain_LogonFailedUserCanceled, MessageBoxButtons.OK,
                                                                              MessageBoxIcon.Warning);
                                            }
                                        }
                                        finally
                                        {
                                            // The finally block disposes the login form whether
                                            // the dialog succeeded, was cancelled or threw.
                                            if (frm != null)
                                            {
                                                frm.Dispose();
                                            }
                                        }
                                    }
                                });
        }
    }
}
