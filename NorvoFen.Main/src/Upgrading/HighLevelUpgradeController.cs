/*
 * Decides whether a web project needs an upgrade, carries the upgrade out behind a progress
 * window, then reopens the result and reports to the user. MustUpgrade and
 * CheckUpgradeProjectAndDependencies each load their own read-only copy of the project and both
 * call checkForUpgrade. That method asks the upgrade controller and, unless silent, shows a
 * confirmation dialog; declining throws a SilentException. CheckUpgradeProjectAndDependencies then
 * runs either the in-process converter or an external upgrade process from a downloaded module on
 * a background worker. It repeats that step each time the user agrees to retry after a missing
 * internet connection. The MustUgradeResult from MustUpgrade is passed in to set the
 * error-tolerance flags of the actual upgrade.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using ZetaLongPaths;
using System.ComponentModel;

namespace NorvoFen.Main.Upgrading
{
    internal static class HighLevelUpgradeController
    {
        /// <summary>
        /// Called just before a confirmation dialog appears, and only when the check is not silent
        /// and the upgrade controller asks for confirmation.
        /// </summary>
        internal delegate void BeforeAskDelegate();

        /// <summary>
        /// Loads the project read-only and runs checkForUpgrade with silent set to false, so the
        /// major or minor confirmation dialog can appear here. It returns whether an upgrade is
        /// needed, plus the error-tolerant choice made in that dialog. A declined dialog or a
        /// forbidden upgrade throws out of this method.
        /// </summary>
        internal static MustUgradeResult MustUpgrade(Form form,
                                                     ZlpFileOrDirectoryInfo webProjectFileOrFolderPath,
                                                     bool force,
                                                     BeforeAskDelegate beforeAsk,
                                                     ILayoutDownloadProcessImplementer layoutDownloader,
                                                     IWidgetDownloadProcessImplementer widgetDownloader)
        {
            var webProject = MainHostExtensions.SimpleLoadWebProject(MainHost.Instance,
                                                                     webProjectFileOrFolderPath,
                                                                     ReadOnlyMode.ReadOnlyNoSourceHistory);
            bool keepTemporaryProjectOnErrorTemp;
            // The disposer closes the loaded project when the block ends, including when
            // checkForUpgrade throws.
            using(new GenericDisposer(() => webProject.Close(false)))
            {
                bool isMajorUpgradeTemp;
                int majorUpgradeFromVersionTemp;
                bool needLegacyConverterTemp;
                // Of the out values, only the error-tolerant flag is kept; the major-upgrade flag,
                // the source version and the legacy-converter flag are discarded here.
                var mustUpgrade = checkForUpgrade(out isMajorUpgradeTemp, out majorUpgradeFromVersionTemp, out keepTemporaryProjectOnErrorTemp, out needLegacyConverterTemp, form, webProject, force, false, webProject.SettingsGeneral.Title, beforeAsk, layoutDownloader, widgetDownloader);
                return new MustUgradeResult
                {
                    MustUpgrade = mustUpgrade,
                    KeepTemporaryProjectOnError = keepTemporaryProjectOnErrorTemp
                };
            }
        }

        /// <summary>
        /// Runs the check and, when an upgrade is needed, performs it and reopens the upgraded
        /// project. On normal completion the ref path is replaced by the upgraded project's base
        /// path. If no upgrade was needed, it is replaced by the project's folder. Any exception
        /// leaves the caller's path unchanged. The returned result only carries whether the website
        /// must be rebuilt.
        /// </summary>
        internal static HighLevelUpgradeResult CheckUpgradeProjectAndDependencies(Form form, 
            ref ZlpFileOrDirectoryInfo webProjectFileOrFolderPath, 
            bool force, 
            bool silent, 
            BeforeAskDelegate beforeAsk,
            ILayoutDownloadProcessImplementer layoutDownloader,
            IWidgetDownloadProcessImplementer widgetDownloader,
            MustUgradeResult mur)
        {
            // MustRebuild stays false unless a successful upgrade finds no Preview folder or the
            // major-upgrade flag is set.
            var result = new HighLevelUpgradeResult();

            ZlpFileOrDirectoryInfo returnPath;
            var webProject = MainHostExtensions.SimpleLoadWebProject(MainHost.Instance, webProjectFileOrFolderPath, ReadOnlyMode.ReadOnlyNoSourceHistory);
            // The project is closed twice on the way out: by the finally block below with true,
            // and then by this disposer with false when the block ends.
            using (new GenericDisposer(() => webProject.Close(false)))
            {
                // The wait cursor stays on for the whole run, including the dialogs shown during
                // the check and after the upgrade.
                using (new WaitCursor(form))
                {

                    var projectTitle = webProject.SettingsGeneral.Title;
                    var projectPath = webProject.BaseFolderPath.FullName;
                    // For a file path such as X\site.proj the return path becomes the folder X; a
                    // folder path is kept as it is.
                    returnPath = webProjectFileOrFolderPath.IsDirectory
                                     ? webProjectFileOrFolderPath
                                     : new ZlpFileOrDirectoryInfo(webProjectFileOrFolderPath.File.Directory);

                    try
                    {
                        int majorUpgradeFromVersion;
                        bool mustUpgrade;
                        bool keepTemporaryProjectOnErrorTemp;
                        bool needUpgradeModuleDownloadTemp;

                        // The out arguments bind by position. mustUpgrade receives the
                        // major-upgrade flag, and needUpgradeModuleDownloadTemp receives the
                        // legacy-converter flag. keepTemporaryProjectOnErrorTemp receives the
                        // dialog's error-tolerant choice, while the upgrade below reads that
                        // choice from mur instead.
                        var checkResult = checkForUpgrade(out mustUpgrade, 
                            out majorUpgradeFromVersion, 
                            out keepTemporaryProjectOnErrorTemp, 
                            out needUpgradeModuleDownloadTemp, 
                            form, 
                            webProject, 
                            force, 
                            silent, 
                            projectTitle, 
                            beforeAsk,
                            layoutDownloader,
                            widgetDownloader);
                        // False means no upgrade is needed, so nothing runs and the method returns
                        // a result with MustRebuild false.
                        if(checkResult)
                        {
                            // The loop repeats the whole upgrade only after a
                            // MustHaveInternetConnectionException when the user chooses retry.
                            // Every other outcome either breaks out or throws.
                            while(true)
                            {
                                try
                                {
                                    using(new UICommandRoutingIdlePauser())
                                    {
                                        // Assigned inside the worker lambda, so it is still null
                                        // if the worker threw before finishing. The finally block
                                        // below replaces a null value.
                                        WebProjectUpgradePerformResult upgradeResult = null;
                                        try
                                        {
                                            try
                                            {
                                                if(needUpgradeModuleDownloadTemp)
                                                {
                                                    // The proxy connection is ensured only for the
                                                    // external-module path, which downloads the upgrade
                                                    // module.
                                                    ProxyEnsurer.EnsureProxyConnected(true);
                                                }

                                                // The handle is read on this thread before the
                                                // worker starts and is passed to the upgrade as its
                                                // parent window.
                                                var mainFormHandle = MainHost.GetIntelligentActiveForm().Handle;

                                                BackgroundWorkerLongProgressGuiParameters paras;
                                                var initialText = NorvoFen.Main.Properties.Resources.UpgradeProgressText;
                                                // Holds the status line shown last; ProgressChanged
                                                // compares against it so the same text is not set
                                                // again.
                                                var prevAddText = NorvoFen.Main.Properties.Resources.UpgradingStatusPreparing;
                                                // Both upgrade and majorUpgrade copy mustUpgrade,
                                                // which holds checkForUpgrade's major-upgrade
                                                // output, into locals captured by the worker
                                                // lambdas.
                                                var upgrade = mustUpgrade;
                                                // Set only by the cancel button of the in-process
                                                // branch; the external branch never changes it.
                                                var isCancelled = false;
                                                var majorUpgrade = mustUpgrade;
                                                // Without the legacy-converter flag the upgrade runs
                                                // in-process with a soft cancel. Otherwise it runs
                                                // through an external process from a dynamic module
                                                // with a hard cancel and a fixed window text.
                                                if (needUpgradeModuleDownloadTemp == false)
                                                {
                                                    paras = new BackgroundWorkerLongProgressGuiParameters
                                                    {
                                                        OwnerForm = form,
                                                        Worker = (sender, e) =>
                                                        {
                                                            // The worker applies the application's culture on
                                                            // its own thread, so texts produced during the
                                                            // upgrade use the same language as the UI.
                                                            MainHost.Instance.ApplyCulture();
                                                            var bw = (BackgroundWorker) sender;
                                                            upgradeResult = WebProjectNewUpgradeController.
                                                                PerformUpgradeWithLinkedNewConverterRuntime
                                                                (
                                                                    new WebProjectUpgradePerformInformation 
                                                                    {
                                                                        WebProject = webProject,
                                                                        Force = force,
                                                                        IsMajorUpgrade = majorUpgrade,
                                                                        Progress = new Cancelable(userState =>
                                                                                                {
                                                                                                    // While no cancellation is pending, each non-null
                                                                                                    // state is forwarded to ProgressChanged. Once cancel
                                                                                                    // is pending nothing more is reported, and the
                                                                                                    // callback answers Cancel so the upgrade can stop.
                                                                                                    if(bw.CancellationPending == false)
                                                                                                    {
                                                                                                        if(userState != null)
                                                                                                        {
                                                                                                            bw.ReportProgress(0, userState);
                                                                                                        }
                                                                                                    }
                                                                                                    return bw.CancellationPending == false ? CancelMode.NoCancel : CancelMode.Cancel;
                                                                                                }),
                                                                        MajorUpgradeFromVersion = majorUpgradeFromVersion,
                                                                        LayoutDownloader = new LayoutDownloadController(),
                                                                        WidgetDownloader = new WidgetDownloadController(),
                                                                        IgnoreValidationErrors = mur.KeepTemporaryProjectOnError,
                                                                        KeepTemporaryProjectOnError = mur.KeepTemporaryProjectOnError,
                                                                        UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade", null),
                                                                        ParentWindowHandle = mainFormHandle,
                                                                        BackupEnvironment = MainHost.Instance,
                                                                    });
                                                        },
                                                        ProgressChanged = (sender, e) =>
                                                        {
                                                            // A string state replaces the status line. A bool
                                                            // state of false disables the cancel button, and
                                                            // true changes nothing. Any other state is ignored.
                                                            var newText = e.UserState as string;
                                                            if(newText != null)
                                                            {
                                                                if(newText != prevAddText)
                                                                {
                                                                    prevAddText = newText;
                                                                    // For example, an initial text of "Upgrade" and a
                                                                    // status of "Copying" show as "Upgrade", a blank
                                                                    // line, then "Copying".
                                                                    var it = appendLogProgress(initialText,
                                                                                               prevAddText);
                                                                    ((BackgroundWorkerLongProgress)sender).SetProgressText(it);
                                                                }
                                                            }
                                                            else if(e.UserState is bool)
                                                            {
                                                                var showPlusButton = (bool) e.UserState;
                                                                var prog = ((BackgroundWorkerLongProgress) sender);
                                                                if(showPlusButton == false)
                                                                {
                                                                    prog.DisableCancelButton();
                                                                }
                                                            }
                                                        },
                                                        WantForwardCancelExceptions = true,
                                                        CancelButtonClicked = (() =>
                                                                                {
                                                                                    // Only records the click; the flag is checked after
                                                                                    // the progress window is gone, and returning null
                                                                                    // adds nothing further.
                                                                                    isCancelled = true;
                                                                                    return null;
                                                                                }),
                                                        CancellationMode = ProgressCancellationMode.SoftCancel,
                                                        Text = appendLogProgress(initialText, prevAddText),
                                                    };
                                                }
                                                else
                                                {
                                                    paras = new BackgroundWorkerLongProgressGuiParameters
                                                    {
                                                        OwnerForm = form,
                                                        Worker = (sender, e) =>
                                                        {
                                                            MainHost.Instance.ApplyCulture();
                                                            var bw = (BackgroundWorkerLongProgress) sender;
                                                            upgradeResult = WebProjectUpgradeController.
                                                                PerformUpgradeThroughExternalUpgradeProcessInDynamicModule
                                                                (new WebProjectUpgradePerformInformation
                                                                 {
                                                                     WebProject = webProject,
                                                                     Force = force,
                                                                     IsMajorUpgrade = upgrade,
                                                                     KeepTemporaryProjectOnError = mur.KeepTemporaryProjectOnError,
                                                                     IgnoreValidationErrors = mur.KeepTemporaryProjectOnError,
                                                                     MajorUpgradeFromVersion = majorUpgradeFromVersion,
                                                                     LayoutDownloader = new LayoutDownloadController(),
                                                                     WidgetDownloader = new WidgetDownloadController(),
                                                                     BackupEnvironment = MainHost.Instance,
                                                                     UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade", new Cancelable(userState =>
                                                                     {
                                                                         // A null state is ignored and an empty string shows
                                                                         // the fixed text. The callback answers Cancel once
                                                                         // the worker has a cancellation pending.
                                                                         var text = userState as string;
                                                                         if (text != null) { bw.SetProgressText(string.IsNullOrEmpty(text) ? "Konvertierung läuft" : text); }
                                                                         return bw.CancellationPending ? CancelMode.Cancel : CancelMode.NoCancel;
                                                                     })),
                                                                     ParentProcessID = Process.GetCurrentProcess().Id,
                                                                     ParentWindowHandle = mainFormHandle,
                                                                     ShowUI = true
                                                                 });
                                                        },
                                                        Text = "Konvertierung läuft",
                                                        CancellationMode = ProgressCancellationMode.HardCancel,
                                                    };
                                                }
                                                // The progress window is only created and disposed;
                                                // the outcome is read afterwards from upgradeResult
                                                // and isCancelled.
                                                using(new BackgroundWorkerLongProgressGui(paras))
                                                {
                                                }
                                                // A soft cancel or a cancelled result becomes an
                                                // OperationCanceledException. The general catch
                                                // below logs it, skips the error dialogs because it
                                                // is a cancellation, and rethrows it as a
                                                // SilentException.
                                                if(isCancelled || (upgradeResult != null && upgradeResult.Cancelled))
                                                {
                                                    throw new OperationCanceledException("3472389472389");
                                                }
                                            }
                                            finally
                                            {
                                                if(upgradeResult == null)
                                                {
                                                    // The fallback points both paths at the original
                                                    // project, so the lines below and the error form
                                                    // always have a result to read.
                                                    upgradeResult = new WebProjectUpgradePerformResult {ProjectBasePath = projectPath, OriginalSourceProjectBasePath = projectPath};
                                                }
                                            }
                                            // This path reaches the caller only if the method
                                            // finishes without an exception.
                                            returnPath = new ZlpFileOrDirectoryInfo(upgradeResult.ProjectBasePath);
                                            // A missing connection recorded in the result is
                                            // turned into the exception the retry loop catches.
                                            // The catch just below rethrows it unchanged, so no
                                            // error dialog appears for it.
                                            if(upgradeResult.Exceptions.Any(x => x.GetType() == typeof(MustHaveInternetConnectionException)))
                                            {
                                                throw new MustHaveInternetConnectionException();
                                            }
                                            if(string.IsNullOrEmpty(upgradeResult.ProjectBasePath) == false)
                                            {
                                                // The project is reopened from the upgraded base
                                                // path, which may differ from the path that was
                                                // loaded.
                                                WebProjectCloseAndOpenController.ReopenWebProject(webProject, upgradeResult.ProjectBasePath);
                                            }

                                            // When the command line asks for database views, the
                                            // upgrade-project command is processed as well.
                                            if(ProducerCommandLineInfo.Current.WantCreateDatabaseViews)
                                            {
                                                var clp = new CommandLineProcessor(form);
                                                clp.ProcessCommand(CommandLineCommands.UpgradeProject);
                                            }

                                            webProject.SettingsGeneral.Store();
                                            webProject.SettingsOutput.Store();
                                            webProject.SettingsLayout.Store();
                            
                                            // With no Preview subfolder a rebuild is requested and
                                            // mustUpgrade is cleared, so the check below does not
                                            // set the flag a second time. MustRebuild ends up true
                                            // if either condition holds.
                                            if (webProject.BaseFolderPath.GetDirectories("Preview").Length == 0)
                                            {
                                                result.MustRebuild = true;
                                                mustUpgrade = false;
                                            }

                                            if (mustUpgrade)
                                            {
                                                result.MustRebuild = true;
                                            }
                                        }
                                        catch(MustHaveInternetConnectionException)
                                        {
                                            throw;
                                        }
                                        catch(Exception ex)
                                        {
                                            LogCentral.Current.LogError("Exception during upgrading.", ex);

                                            if(CancelHelper.IsOperationCanceledException(ex) == false)
                                            {
                                                if(MessageExceptionBoxHelper.MustUpgradeManually(ex))
                                                {
                                                    showMustUpgradeManuallyDialog(form);
                                                }
                                                else
                                                {
                                                    using (var upgradeResultForm = new UpgradeResultForm())
                                                    {
                                                        upgradeResultForm.Initialize(upgradeResult, ex);
                                                        upgradeResultForm.ShowDialog(form);
                                                    }
                                                }
                                            }
                                            throw new SilentException("", ex);
                                        }

                                        // Reached only after a successful upgrade. A notice is
                                        // shown as a message box, the manual-upgrade dialog or the
                                        // result form. If the result carries an exception, it is
                                        // rethrown as a SilentException. Otherwise the method
                                        // completes normally.
                                        if(upgradeResult.AnythingToShowToEndUser)
                                        {
                                            var e = upgradeResult.GetException();
                                            if(e.IsMessageBoxPossible())
                                            {
                                                MessageBoxIcon icon;
                                                MessageBoxButtons buttons;
                                                string text;
                                                e.ExtractMessageBoxInfos(out icon, out buttons, out text);
                                                MainHost.Instance.MessageBoxShow(form, text, RuntimeBaseConfiguration.ApplicationTitle, buttons, icon);
                                            }
                                            else if(e.MustUpgradeManually())
                                            {
                                                showMustUpgradeManuallyDialog(form);
                                            }
                                            else
                                            {
                                                using(var upgradeResultForm = new UpgradeResultForm())
                                                {
                                                    upgradeResultForm.Initialize(upgradeResult, e);
                                                    upgradeResultForm.ShowDialog(form);
                                                }
                                            }
                                            if(e != null)
                                            {
                                                throw new SilentException("", e);
                                            }
                                        }
                                        else
                                        {
                                            // On a clean upgrade, the success bar is queued on the
                                            // main form's idle queue and then shown through a
                                            // zero-delay GUI timer. The main form is cast both to
                                            // the queue interface and to MainForm.
                                            var iqp = (IIdleQueueProcessor) (MainHost.Instance.ApplicationContext.MainForm);
                                            iqp.Enqueue(new IdleQueueAction(() =>
                                                                                {
                                                                                    new GuiTimer(GuiTimer.ZeroDelay, null, () =>
                                                                                                                               {
                                                                                                                                   NotifyBarController.ShowNotificationBar(((MainForm)
                                                                                                                                                        iqp).GetNotifyBarLocationInfo(),
                                                                                                                                                        new NotifyBarContentInformation
                                                                                                                                                        {
                                                                                                                                                            Icon =
                                                                                                                                                                NotifyBarIcon.Information,
                                                                                                                                                            Text =
                                                                                                                                                                NorvoFen.Main.Properties.Resources.ProjectSuccessfullyUpgraded,
                                                                                                                                                            ShowCloseButton = true,
                                                                                                                                                        });
                                                                                                                               });
                                                                                }));
                                        }
                                    }
                                    // Leaves the retry loop after one completed attempt.
                                    break;
                                }
                                catch (MustHaveInternetConnectionException)
                                {
                                    // Cancel in the connection dialog ends with a SilentException.
                                    // Retry forces a fresh connectivity check before the loop runs
                                    // the upgrade again.
                                    if(checkAskConnectToInternet(form) == false)
                                    {
                                        throw new SilentException();
                                    }
                                    else
                                    {
                                        InternetConnectionChecker.EnsureNextCheckForced();
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Closes the loaded project whether the check, the upgrade or the
                        // reporting finished or threw.
                        webProject.Close(true);
                    }
                }
            }

            // Only reached when nothing above threw, so the caller sees the new path only after a
            // completed run.
            webProjectFileOrFolderPath = returnPath;

            return result;
        }

        /// <summary>
        /// Shows the Retry/Cancel question on the form's thread through SyncInvoke and returns true
        /// only for Retry.
        /// </summary>
        private static bool checkAskConnectToInternet(Form form)
        {
            var result = false;
            form.SyncInvoke(() =>
                                {
                                    var question = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation 
                                                                                 {
                                                                                     Owner = form,
                                                                                     Text = "Sie sind nicht mit dem " +
                                                                                            "Internet verbunden.",
                                                                                     Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                                     Buttons = MessageBoxButtons.RetryCancel,
                                                                                     Icon = MessageBoxIcon.Exclamation,
                                                                                 }
                                                            .SetButtonText(DialogResult.Retry, Resources.SR_Retry)
                                                            .SetButtonText(DialogResult.Cancel, Resources.SR_Cancel));
                                    result = question == DialogResult.Retry ? true : false;
                                });
            return result;
        }

        private static string appendLogProgress(string initialText, string add)
        {
            // Both parts are trimmed and joined by two line breaks, because the newline fills
            // placeholder 1 twice; an empty add still leaves the two breaks.
            return string.Format("{0}{1}{1}{2}", initialText.Trim(), Environment.NewLine, add.Trim());
        }

        /// <summary>
        /// Cancel, labelled to close, is the default button; only OK, labelled for more
        /// information, runs the online command about manual conversion.
        /// </summary>
        private static void showMustUpgradeManuallyDialog(IWin32Window form)
        {
            var answer = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                                                          {
                                                              Owner = form,
                                                              Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                              Text = "Das Projekt verwendet ein individuelles Layout und kann deshalb nicht automatisch konvertiert werden.",
                                                              Icon = MessageBoxIcon.Exclamation,
                                                              Buttons = MessageBoxButtons.OKCancel,
                                                              DefaultButton = MessageBoxDefaultButton.Button2,
                                                          }
                .SetButtonText(DialogResult.OK, "Mehr Informationen anzeigen")
                .SetButtonText(DialogResult.Cancel, "Schließen"));
            if (answer == DialogResult.OK)
            {
                MainHost.Instance.ExecuteOnlineCommand("convert-project-manually", null);
            }
        }

        /// <summary>
        /// Returns false when no upgrade is needed and true when one is needed and allowed. It
        /// throws a MessageBoxException when the upgrade is needed but not allowed, and a
        /// SilentException when the user declines the confirmation. The out values describe the
        /// upgrade for the caller.
        /// </summary>
        private static bool checkForUpgrade(out bool isMajorUpgrade,
                                            out int majorUpgradeFromVersion, 
                                            out bool errorTolerantUpgradingForManufacturer,
                                            out bool needLegacyConverter,
                                            IWin32Window form,
                                            WebProject webProject,
                                            bool force,
                                            bool silent,
                                            string title,
                                            BeforeAskDelegate beforeAsk,
                                            ILayoutDownloadProcessImplementer layoutDownloader,
                                            IWidgetDownloadProcessImplementer widgetDownloader)
        {
            // Defaults make every out value set on each path: a minor or unneeded upgrade reports
            // false and version 0, and the error-tolerant flag stays false unless a dialog sets
            // it.
            isMajorUpgrade = false;
            majorUpgradeFromVersion = 0;
            errorTolerantUpgradingForManufacturer = false;

            var checkResult = WebProjectUpgradeController.CheckUpdate(
                new WebProjectUpgradeCheckInformation
                {
                    WebProject = webProject,
                    Force = force,
                    LayoutDownloader = layoutDownloader,
                    WidgetDownloader = widgetDownloader
                });
            
            // Assigned before any branch, so the legacy-converter flag is reported even when no
            // upgrade is needed.
            needLegacyConverter = checkResult.NeedLegacyConverter;

            if(checkResult.NeedUpgrade)
            {
                if(checkResult.AllowUpgrade)
                {
                    if(checkResult.IsMajorVersionUpgrade)
                    {
                        isMajorUpgrade = true;
                        majorUpgradeFromVersion = checkResult.MajorUpgradeFromVersion;
                    }
                    // In silent mode no dialog or beforeAsk call happens, but an allowed upgrade
                    // still returns true.
                    if(!silent)
                    {
                        // When the controller does not ask for confirmation, the upgrade proceeds
                        // without a dialog.
                        if(checkResult.ShouldAskConfirm)
                        {
                            if(beforeAsk != null)
                                beforeAsk();
                            if(checkResult.IsMajorVersionUpgrade)
                            {
                                // Major and minor upgrades use different dialogs; both set the
                                // error-tolerant flag, and any answer other than OK aborts.
                                if(AboutToUpgradeMajorForm.DoShowDialog(form, title, out errorTolerantUpgradingForManufacturer) != DialogResult.OK)
                                {
                                    throw new SilentException();
                                }
                            }
                            else
                            {
                                if(AboutToUpgradeMinorForm.DoShowDialog(form, title, out errorTolerantUpgradingForManufacturer) != DialogResult.OK)
                                {
                                    throw new SilentException();
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new MessageBoxException(NorvoFen.Main.Properties.Resources.ProjectDoesNotAllowUpgrade, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return true;
            }
            return false;
        }

        
    }
}
