/*
 * Checks whether a web project needs a database upgrade and, when it does, runs the upgrade with a
 * cancellable progress dialog and reports the outcome. Both entry points load the project with a
 * check-open handler that sets Success, pass it to checkForUpgrade, and close it in a finally
 * block. checkForUpgrade may ask the user to confirm. CheckUpgradeProjectAndDependencies then
 * upgrades on a background worker, reopens the project at the resulting base path, stores its
 * settings, decides on a rebuild and returns the new path through its ref parameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Upgrading;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Web;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Web.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Specialized.NotifyBar;

namespace NorvoFen.Main.UI.Upgrading
{
    internal class HighLevelUpgradeController
    {
        /// <summary>
        /// Called by checkForUpgrade just before a confirmation dialog is shown, and only when that
        /// dialog will appear: not silent, and the converter asks for confirmation.
        /// </summary>
        internal delegate void BeforeAskDelegate();

        /// <summary>
        /// Returns true when the project at the given path needs a database upgrade, without
        /// performing it; silent is false here, so a refused confirmation comes back as
        /// SilentException rather than false.
        /// </summary>
        internal static bool MustUpgrade(
            IRuntimeBusinessLogicHost host, Form form,
            FileOrDirectoryInfo webProjectFileOrFolderPath,
            bool force,
            BeforeAskDelegate beforeAsk)
        {
            var webProject = host.ManufactureNewWebProject(true);
            webProject.Events.CheckOpen.Add((sender, e) => e.Success = true);
            // Uses QuickLoad, whereas CheckUpgradeProjectAndDependencies uses Load; this instance
            // only serves the upgrade check and is closed again below.
            webProject.QuickLoad(webProjectFileOrFolderPath);

            try
            {
                bool isMajorUpgrade;
                int majorUpgradeFromVersion;
                return checkForUpgrade(out isMajorUpgrade, out majorUpgradeFromVersion, host, form, webProject, force, false, webProject.SettingsGeneral.Title, beforeAsk);
            }
            finally
            {
                webProject.Close(false, false);
            }
        }

        /// <summary>
        /// Checks the project and upgrades it if needed. On success the ref path becomes the folder
        /// of the upgraded project, or, without an upgrade, the folder of the given path. Any
        /// failure after the check, including cancellation, is rethrown as SilentException, and
        /// then the ref path stays unchanged because the assignment at the end is skipped.
        /// </summary>
        internal static HighLevelUpgradeResult CheckUpgradeProjectAndDependencies(
            IRuntimeBusinessLogicHost host, Form form,
            ref FileOrDirectoryInfo webProjectFileOrFolderPath,
            bool force, bool silent,
            BeforeAskDelegate beforeAsk)
        {
            // MustRebuild stays false unless an upgrade runs and either leaves no Preview folder
            // or was a major upgrade.
            HighLevelUpgradeResult highLevelResult = new HighLevelUpgradeResult();

            using (new WaitCursor(form))
            {
                var webProject = host.ManufactureNewWebProject(true);
                webProject.Events.CheckOpen.Add((sender, e) => e.Success = true);
                webProject.Load(webProjectFileOrFolderPath);
                var projectTitle = webProject.SettingsGeneral.Title;

                // Captured before any upgrade so it can serve as the fallback base path when the
                // upgrade yields no result.
                var projectFileOrFolderPath = webProject.ProjectFolderPath.FullName;
                // Default result path: a folder input is kept as is, and a file input is reduced
                // to its containing folder, so a file inside C:\Proj gives C:\Proj.
                var newWebprojectFileOrFolderPath = webProjectFileOrFolderPath.IsDirectory
                    ? webProjectFileOrFolderPath
                    : new FileOrDirectoryInfo(webProjectFileOrFolderPath.File.Directory);

                try
                {
                    bool isMajorUpgrade;
                    int majorUpgradeFromVersion;
                    if (checkForUpgrade(out isMajorUpgrade, out majorUpgradeFromVersion, host, form, webProject, force, silent, projectTitle, beforeAsk))
                    {
                        using (new UICommandRoutingIdlePauser())
                        {
                            // Assigned inside the worker; read after the progress dialog and in
                            // the catch handler, where the inner finally has already made it
                            // non-null.
                            UpgradeResult ur = null;
                            try
                            {
                                try
                                {
                                    #region Upgrade & Convert

                                    // Set by the cancel button handler and checked once the
                                    // progress dialog is done; it becomes
                                    // OperationCanceledException so that the catch below skips the
                                    // error dialog.
                                    bool cancelled = false;

                                    #region Progress

                                    {
                                        string initialText = isMajorUpgrade
                                                                 ? Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText
                                                                 : Resources.Str_MainForm_CheckUpgradeAllProjectsMinor_UpgradeProgressText;
                                        string prevAddText = Resources.UpgradingStatusPreparing;

                                        bool majorUpgrade = isMajorUpgrade;

                                        BackgroundWorkerLongProgressGuiParameters gp = new BackgroundWorkerLongProgressGuiParameters
                                        {
                                            Host = host,
                                            OwnerForm = form,
                                            Worker = (sender, e) =>
                                            {
                                                // The worker runs on a background thread;
                                                // ApplyCulture is called there before any upgrade
                                                // work.
                                                MainHost.Current.ApplyCulture();

                                                BackgroundWorker bw = (BackgroundWorker) sender;
                                                UpgradeController upgradeController = new UpgradeController();
                                                // The callback forwards each non-null status object
                                                // to the UI as progress and returns
                                                // InitiateCancellation once the user has asked to
                                                // cancel; after that no further status is reported.
                                                ur = upgradeController.UpgradeEverything(host, webProject, force,
                                                                                         userState =>
                                                                                         {
                                                                                             if (!bw.CancellationPending &&
                                                                                                 userState != null)
                                                                                             {
                                                                                                 bw.ReportProgress(0,
                                                                                                                   userState);
                                                                                             }
                                                                                             return bw.CancellationPending
                                                                                                        ? CancelMode.InitiateCancellation
                                                                                                        : CancelMode.Continue;
                                                                                         }, majorUpgrade,
                                                                                         majorUpgradeFromVersion);
                                            },
                                            ProgressChanged = (sender, e) =>
                                            {
                                                // A string state replaces the status line only when
                                                // it differs from the last one, so repeated messages
                                                // cause no text update; a bool state of false
                                                // disables the cancel button, and true leaves it as
                                                // is.
                                                string text = e.UserState as string;
                                                if (text != null)
                                                {
                                                    if (text != prevAddText)
                                                    {
                                                        prevAddText = text;
                                                        BackgroundWorkerLongProgress blpg =
                                                            (BackgroundWorkerLongProgress) sender;
                                                        blpg.OwningForm.ProgressText = appendLogProgress(initialText, prevAddText);
                                                    }
                                                }
                                                else if (e.UserState is bool)
                                                {
                                                    bool isAllowCancel = (bool)e.UserState;
                                                    if (!isAllowCancel)
                                                    {
                                                        BackgroundWorkerLongProgress blpg =
                                                            (BackgroundWorkerLongProgress)sender;
                                                        blpg.OwningForm.DisableCancelButton();
                                                    }
                                                }
                                            },
                                            WantForwardCancelExceptions = true,
                                            CancelButtonClicked = delegate { cancelled = true; return null; },
                                            CancellationMode = ProgressCancellationMode.CancelByUser,
                                            Text = appendLogProgress(initialText, prevAddText),
                                        };

                                        // The dialog is created with these parameters and disposed
                                        // at once; cancelled and ur are read right after this
                                        // block.
                                        using (new BackgroundWorkerLongProgressGui(gp))
                                        {
                                        }
                                    }

                                    #endregion

                                    if (cancelled)
                                        throw new OperationCanceledException();

                                    #endregion

                                    newWebprojectFileOrFolderPath = new FileOrDirectoryInfo(ur == null ? projectFileOrFolderPath : ur.ProjectBasePath);
                                }
                                finally
                                {
                                    // Ensures that the code after this block and the error dialog
                                    // always receive a result object, pointing at the original
                                    // folder when the upgrade produced none.
                                    if (ur == null)
                                    {
                                        ur = new UpgradeResult { ProjectBasePath = projectFileOrFolderPath };
                                    }
                                }

                                if (ur != null && !String.IsNullOrEmpty(ur.ProjectBasePath))
                                {
                                    // The project is reopened at the base path, which may differ
                                    // from the loaded one after an upgrade.
                                    WebProjectCloseAndOpenController.ReopenWebproject(webProject, ur.ProjectBasePath);
                                }

                                if (ProducerCommandLineInfo.Current.WantCreateDatabaseViews)
                                {
                                    CommandLineProcessor processor = new CommandLineProcessor(form);
                                    processor.ProcessCommand(
                                        CommandLineCommands.
                                            CreateDatabaseViewsAndConversions);
                                }

                                webProject.SettingsGeneral.Store();
                                webProject.SettingsOutput.Store();
                                webProject.SettingsLayout.Store();

                                // A rebuild is requested when the project folder has no Preview
                                // subfolder, or, just below, when the upgrade was a major one.
                                if (webProject.ProjectFolderPath.GetDirectories(@"Preview").Length <= 0)
                                {
                                    highLevelResult.MustRebuild = true;
                                    isMajorUpgrade = false;
                                }

                                if (isMajorUpgrade)
                                {
                                    highLevelResult.MustRebuild = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogCentral.Current.LogError(@"Exception during upgrading.");

                                // Cancellation shows no dialog; any other failure is shown
                                // together with the result, which is never null here because the
                                // inner finally has filled it.
                                if (!CancelHelper.IsOperationCanceledException(ex))
                                {
                                    using (UpgradeResultForm f = new UpgradeResultForm())
                                    {
                                        f.Initialize(ur, ex);
                                        f.ShowDialog(form);
                                    }
                                }

                                // Callers receive SilentException wrapping the original exception,
                                // never the original itself.
                                throw new SilentException(String.Empty, ex);
                            }

                            #region Show errors stuff

                            // A result with something to show goes to the result dialog; otherwise
                            // a success notification is queued.
                            if (ur != null && ur.AnythingToShowToEndUser)
                            {
                                using (UpgradeResultForm f = new UpgradeResultForm())
                                {
                                    f.Initialize(ur, null);
                                    f.ShowDialog(form);
                                }
                            }
                            else
                            {
                                // all okay: show successfully upgraded message

                                IIdleQueueProcessor idleQueueProcessor = (IIdleQueueProcessor) ((MainHost) host).ApplicationContext.MainForm;
                                // The notification is deferred through the main form's idle queue
                                // and a zero-delay GuiTimer, so it runs later, outside this
                                // method; host must be a MainHost whose main form is a MainForm
                                // implementing IIdleQueueProcessor, or the casts throw.
                                idleQueueProcessor.Enqueue(delegate
                                                               {
                                     new GuiTimer(
                     GuiTimer.ZeroDelay,
                     null,
                     delegate
                     {
                         var info =
                             ((MainForm)((MainHost)host).ApplicationContext.MainForm).GetNotifyBarLocationInfo();

                         NotifyBarController.ShowNotificationBar(info,
                             new NotifyBarContentInformation
                             {
                                 Icon = NotifyBarIcon.Info,
                                 Text =
                                     Resources.ProjectSuccessfullyUpgraded,
                                 ShowCloseButton = true
                             });
                     });
                                                               });
                            }

                            #endregion
                        }
                    }
                }
                finally
                {
                    // Closed in every case, including a refused confirmation, a disallowed upgrade
                    // or a failed upgrade.
                    webProject.Close(false, true);
                }

                // Reached only without an exception, so the caller's path changes only after a
                // successful check or upgrade.
                webProjectFileOrFolderPath = newWebprojectFileOrFolderPath;
            }

            return highLevelResult;
        }

        /// <summary>
        /// Joins the intro text and the current status with a blank line: initialText " Upgrading "
        /// and add "Preparing" give "Upgrading", a newline, another newline, then "Preparing".
        /// </summary>
        private static string appendLogProgress(string initialText, string add)
        {
            return String.Format("{0}{1}{1}{2}", initialText.Trim(), Environment.NewLine, add.Trim());
        }

        /// <summary>
        /// Returns true exactly when the database needs an upgrade and upgrading is allowed; the
        /// outputs are set only for a major upgrade and otherwise stay false and 0. When not silent
        /// and confirmation is requested, beforeAsk runs and the major or minor dialog is shown,
        /// and anything but OK throws SilentException. A needed but disallowed upgrade throws
        /// MessageBoxException.
        /// </summary>
        private static bool checkForUpgrade(out bool isMajorUpgrade, out int majorUpgradeFromVersion,
                                            IRuntimeBusinessLogicHost host, IWin32Window form,
                                            WebProject webProject, bool force, bool silent,
                                            string title,
                                            BeforeAskDelegate beforeAsk)
        {
            isMajorUpgrade = false;
            majorUpgradeFromVersion = 0;

            // The converter serves only this inspection and is disposed once the check is done;
            // force is passed through to it.
            using (WebProjectUpgradeConverter upgradeConverter = new WebProjectUpgradeConverter(null, host, webProject, force, null, null))
            {
                if (upgradeConverter.NeedUpgradeDatabase)
                {
                    if (upgradeConverter.AllowUpgrade)
                    {
                        if (upgradeConverter.IsMajorVersionUpgrade)
                        {
                            isMajorUpgrade = true;
                            majorUpgradeFromVersion = upgradeConverter.MajorUpgradeFromVersion;
                        }

                        if (!silent && upgradeConverter.ShouldAskConfirm)
                        {
                            if (beforeAsk != null)
                                beforeAsk();

                            if (upgradeConverter.IsMajorVersionUpgrade)
                            {
                                if (AboutToUpgradeMajorForm.DoShowDialog(form, title) != DialogResult.OK)
                                    throw new SilentException();
                            }
                            else
                            {
                                if (AboutToUpgradeMinorForm.DoShowDialog(form, title) != DialogResult.OK)
                                    throw new SilentException();
                            }
                        }
                    }
                    else
                    {
                        throw new MessageBoxException(Resources.ProjectDoesNotAllowUpgrade, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    return true;
                }
            }

            return false;
        }
    }
}
