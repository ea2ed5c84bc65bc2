/*
 * Checks whether a web project needs converting and, if it does, runs the conversion behind a
 * progress dialog, then reopens the project and reports the outcome. MustUpgrade and
 * CheckUpgradeProjectAndDependencies both rely on checkForUpgrade, which queries
 * WebProjectUpgradeController.CheckUpdate and may show a confirmation dialog that throws
 * SilentException when declined. The conversion runs either in process through the new converter
 * or, when the legacy converter is needed, through an external process in a dynamic module.
 * Errors, cancellation and a missing internet connection lead to dialogs; after a confirmed retry
 * the whole conversion runs again. On normal return the ref path points at the upgraded project
 * folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main;
using NorvoFen.Upgrading.ClientLibrary.Converter.Core;
using NorvoFen.Upgrading.ClientLibrary.Converter.Information;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.Upgrading;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Upgrading;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.WinForms.Common;


namespace NorvoFen.Main.ProjectUpgrading
{
  internal static class HighLevelUpgradeController
  {
    /// <summary>
    /// Invoked by checkForUpgrade right before the confirmation dialog is shown, and only when that
    /// dialog is actually shown.
    /// </summary>
    internal delegate void BeforeAskDelegate();

    /// <summary>
    /// Always passes silent as false, so the user may be asked to confirm. When CheckNeedConvert
    /// reports a pending conversion, the folder name serves as the dialog title and the project is
    /// not loaded. Otherwise the project is loaded read-only only to read its title.
    /// KeepTemporaryProjectOnError takes the error-tolerant flag chosen in the confirmation dialog,
    /// which stays false when no dialog was shown.
    /// </summary>
    internal static MustUgradeResult MustUpgrade(Form form, ZlpFileOrDirectoryInfo webProjectFileOrFolderPath, bool force,
      BeforeAskDelegate beforeAsk, ILayoutDownloadProcessImplementer layoutDownloader, IWidgetDownloadProcessImplementer widgetDownloader)
    {
      var needConvertInput = new NeedConvertInputParameter();
      needConvertInput.MainVersion = ProducerAssemblyInformation.EntryAssemblyVersion;
      needConvertInput.ProjectBaseFolderPath = webProjectFileOrFolderPath.EffectiveDirectory.FullName;
      // Passed as a delegate, so the URL is resolved only when the check asks for it.
      needConvertInput.GetOnlineCommandUrl = AppHost.MainHost.GetOnlineCommandUrl;

      var needConvertResult = WebProjectUpgrader.CheckNeedConvert(needConvertInput);
      if (needConvertResult.NeedConvert)
      {
        var needUpgrade = checkForUpgrade(out _, out _, out var keepTemporaryProjectOnError, out _, form,
          webProjectFileOrFolderPath.EffectiveDirectory.FullName, force, false, webProjectFileOrFolderPath.EffectiveDirectory.Name, beforeAsk,
          layoutDownloader, widgetDownloader);

        var result = new MustUgradeResult
        {
          MustUpgrade = needUpgrade, 
          KeepTemporaryProjectOnError = keepTemporaryProjectOnError
        };
        return result;
      }

      //this is not always needed, but it does not much harm / no much additional time to read the WebProject.xml...
      var webProject = MainHost.Instance.SimpleLoadWebProject(webProjectFileOrFolderPath, ReadOnlyMode.ReadOnly);
      // The read-only project is closed on leaving this block, including when checkForUpgrade
      // throws SilentException or MessageBoxException.
      using (new GenericDisposer(() => webProject.Close(WaitFinishedInfo.None, false)))
      {
        var needUpgrade = checkForUpgrade(out _, out _, out var keepTemporaryProjectOnError, out _, form,
          webProjectFileOrFolderPath.EffectiveDirectory.FullName, force, false, webProject.SettingsGeneral.Title, beforeAsk, 
          layoutDownloader, widgetDownloader);
        var result = new MustUgradeResult
        {
          MustUpgrade = needUpgrade, 
          KeepTemporaryProjectOnError = keepTemporaryProjectOnError
        };
        return result;
      }
    }

    /// <summary>
    /// Runs the check again, this time honouring silent, and performs the upgrade when one is
    /// needed. projectUpgradeInfo, usually from MustUpgrade, supplies KeepTemporaryProjectOnError,
    /// which also feeds IgnoreValidationErrors. The returned result says whether a rebuild is
    /// required. Failures after the check surface as SilentException after the user has already
    /// seen a dialog.
    /// </summary>
    internal static HighLevelUpgradeResult CheckUpgradeProjectAndDependencies(IWin32Window form, ref ZlpFileOrDirectoryInfo webProjectFileOrFolderPath,
      bool force, bool silent, BeforeAskDelegate beforeAskAction, ILayoutDownloadProcessImplementer layoutDownloader, IWidgetDownloadProcessImplementer widgetDownloader,
      MustUgradeResult projectUpgradeInfo, bool forceRealWebProjectBaseFolder = false, bool? isMajorUpgradeOverride = null, MyOverlayFormHolder overlayFormHolder = null)
    {
      var result = new HighLevelUpgradeResult();
      // Defaults to the input path, so the ref argument keeps its value when no upgrade happens.
      var resultWebProjectFileOrFolderPath = webProjectFileOrFolderPath;
      WebProject webProject = null;
      using (new WaitCursor(form))
      {
        var title = webProjectFileOrFolderPath.EffectiveDirectory.Name;
        var webProjectBaseFolderPath = webProjectFileOrFolderPath.EffectiveDirectory.FullName;
        // A file path is turned into its containing directory even when no upgrade follows, so a
        // caller that passes a project file gets back that file's folder.
        resultWebProjectFileOrFolderPath = webProjectFileOrFolderPath.IsDirectory
          ? webProjectFileOrFolderPath
          : new ZlpFileOrDirectoryInfo(webProjectFileOrFolderPath.File.Directory);
        try
        {
          var needUpgrade = checkForUpgrade(out var isMajorUpgrade, out var majorUpgradeFromVersion, out var errorTolerantUpgradingForManufacturer, out var needLegacyConverter, form,
            webProjectFileOrFolderPath.EffectiveDirectory.FullName, force, silent, title, beforeAskAction, layoutDownloader, widgetDownloader);
          if (needUpgrade)
          {
            // Repeats the upgrade only after a MustHaveInternetConnectionException that the user
            // answered with Retry; a successful pass leaves through the break below.
            while (true)
            {
              try
              {
                // Keeps idle-time command routing paused for the whole upgrade, including the
                // result dialogs.
                using (new UICommandRoutingIdlePauser())
                {
                  WebProjectUpgradePerformResult upgradePerformResult = null;
                  try
                  {
                    // This try/finally guarantees that upgradePerformResult is non-null
                    // afterwards, falling back to a result pointing at the original folder, so the
                    // catch below and the later checks can read it even when the worker threw or
                    // never assigned it.
                    try
                    {
                      if (needLegacyConverter)
                      {
                        // The legacy path needs a working proxy connection, and the true argument
                        // makes this check happen before the worker starts.
                        ProxyEnsurer.EnsureProxyConnected("Projekt-Konvertierung", true);
                      }

                      // Captured on the calling thread and handed to the upgrade as its parent
                      // window, because the worker delegates below run elsewhere.
                      var mainFormHandle = MainHost.GetIntelligentActiveForm().Handle;

                      BackgroundWorkerLongProgressGuiParameters guiParameters;

                      var initialText = Resources.UpgradeProgressText;
                      var prevAddText = Resources.UpgradingStatusPreparing;

                      // A non-null override wins; for example, an override of false runs a minor
                      // upgrade even when the check reported a major one.
                      var majorUpgrade = isMajorUpgradeOverride ?? isMajorUpgrade;
                      // Set only by the Cancel button callback and evaluated after the progress
                      // dialog has finished.
                      var isCancelled = false;
                      if (!needLegacyConverter)
                      {
                        // In-process conversion: progress arrives as userState values through
                        // ReportProgress and is shown by ProgressChanged.
                        guiParameters = new BackgroundWorkerLongProgressGuiParameters
                        {
                          OwnerForm = form as Control,
                          Worker = (sender, _) =>
                          {
                            // Applied on the worker thread as well, since that thread is not the
                            // UI thread that set the culture.
                            MainHost.Instance.ApplyCulture();
                            var bw = (BackgroundWorker) sender;
                            upgradePerformResult = WebProjectNewUpgradeController.PerformUpgradeWithLinkedNewConverterRuntime(
                              new WebProjectUpgradePerformInformation
                              {
                                WebProjectBaseFolderPath = webProjectBaseFolderPath,
                                QuickLoadWebProjectFunc = path => MainHost.Instance.SimpleLoadWebProject(path, ReadOnlyMode.ReadWrite),
                                Force = force,
                                ForceRealWebProjectBaseFolder = forceRealWebProjectBaseFolder,
                                Progress = new Cancelable(userState =>
                                {
                                  // Progress is not reported once cancellation is pending; the
                                  // returned mode tells the converter whether to stop.
                                  if (!bw.CancellationPending)
                                    bw.ReportProgress(0, userState);
                                  return bw.DecideCancelMode();
                                }),
                                IsMajorUpgrade = majorUpgrade,
                                NeedLegacyConverter = needLegacyConverter,
                                MajorUpgradeFromVersion = majorUpgradeFromVersion,
                                LayoutDownloader = new LayoutDownloadController(),
                                WidgetDownloader = new WidgetDownloadController(),
                                IgnoreValidationErrors = projectUpgradeInfo.KeepTemporaryProjectOnError,
                                KeepTemporaryProjectOnError = projectUpgradeInfo.KeepTemporaryProjectOnError,
                                UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade"),
                                ParentWindowHandle = mainFormHandle,
                                BackupEnvironment = MainHost.Instance,
                                SkinName = ProducerSkinManager.Instance.CurrentSkin.InternalNameShort,
                              },
                              new WebProjectNewUpgradeControllerAdditionalInformation
                              {
                                GlobalFolderEnvironment = MainHost.Instance,
                                PhpCheckEnvironment = MainHost.Instance,
                                QuickLoadWebProjectReadOnlyFunc = (path) => MainHost.Instance.SimpleLoadWebProject(path, ReadOnlyMode.ReadOnly),
                              }
                            );
                          },
                          ProgressChanged = (sender, e) =>
                          {
                            // Two kinds of userState are handled: a string replaces the status
                            // line only when it differs from the last one, and a bool value of
                            // false disables the Cancel button, while true changes nothing.
                            if ((e.UserState is string add) && add != prevAddText)
                            {
                              prevAddText = add;
                              var p = (BackgroundWorkerLongProgress) sender;
                              // Shows the fixed heading, a blank line and the latest status, for
                              // example heading "A" and status "B" become "A", newline, newline,
                              // "B".
                              p.SetProgressText(appendLogProgress(initialText, prevAddText));
                            }
                            else if (e.UserState is bool wantCancelButton)
                            {
                              var p = (BackgroundWorkerLongProgress) sender;
                              if (!wantCancelButton)
                                p.DisableCancelButton();
                            }
                          },
                          WantForwardCancelExceptions = true,
                          CancelButtonClicked = () =>
                          {
                            // The click is only recorded here; the null return value is passed
                            // back to the progress GUI, and the upgrade counts as cancelled at the
                            // check after the dialog.
                            isCancelled = true;
                            return null;
                          },
                          CancellationMode = ProgressCancellationMode.Default,
                          Text = appendLogProgress(initialText, prevAddText)
                        };
                      }
                      else
                      {
                        // External-process conversion: there is no ProgressChanged handler, and
                        // the module download updates the dialog text directly through
                        // SetProgressText on the progress object. Cancellation uses
                        // ProgressCancellationMode.Real, and isCancelled is never set on this
                        // path.
                        guiParameters = new BackgroundWorkerLongProgressGuiParameters
                        {
                          OwnerForm = form as Control,
                          Worker = (sender, _) =>
                          {
                            MainHost.Instance.ApplyCulture();
                            var bw = (BackgroundWorkerLongProgress) sender;
                            upgradePerformResult = WebProjectUpgradeController.PerformUpgradeThroughExternalUpgradeProcessInDynamicModule(
                              new WebProjectUpgradePerformInformation
                              {
                                WebProjectBaseFolderPath = webProjectBaseFolderPath,
                                QuickLoadWebProjectFunc = path => MainHost.Instance.SimpleLoadWebProject(path, ReadOnlyMode.ReadWrite),
                                Force = force,
                                ForceRealWebProjectBaseFolder = forceRealWebProjectBaseFolder,
                                IsMajorUpgrade = majorUpgrade,
                                NeedLegacyConverter = needLegacyConverter,
                                KeepTemporaryProjectOnError = projectUpgradeInfo.KeepTemporaryProjectOnError,
                                IgnoreValidationErrors = projectUpgradeInfo.KeepTemporaryProjectOnError,
                                MajorUpgradeFromVersion = majorUpgradeFromVersion,
                                LayoutDownloader = new LayoutDownloadController(),
                                WidgetDownloader = new WidgetDownloadController(),
                                BackupEnvironment = MainHost.Instance,
                                CachingEnvironment = MainHost.Instance,
                                UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade", new Cancelable(userState =>
                                {
                                  // A null or empty message falls back to the fixed running text.
                                  if (userState is string message)
                                    bw.SetProgressText(string.IsNullOrEmpty(message) ? "Konvertierung läuft" : message);
                                  return bw.CancellationPending ? CancelMode.Cancel : CancelMode.DontCancel;
                                })),
                                ParentProcessID = Process.GetCurrentProcess().Id,
                                ParentWindowHandle = mainFormHandle,
                                ShowUI = true,
                                SkinName = ProducerSkinManager.Instance.CurrentSkin.InternalNameShort,
                              }
                            );
                          },
                          Text = $"Konvertierung läuft",
                          CancellationMode = ProgressCancellationMode.Real
                        };
                      }

                      // The overlay is closed before the progress dialog appears.
                      overlayFormHolder?.Close();

                      // The block is empty on purpose: the code below treats the worker as
                      // finished once this using statement ends, reading upgradePerformResult and
                      // isCancelled as its outcome.
                      using (new BackgroundWorkerLongProgressGui(guiParameters))
                      {
                      }

                      // Cancellation by the button or reported by the converter becomes
                      // OperationCanceledException; the catch below logs it, shows no dialog and
                      // wraps it in SilentException.
                      var wasCancelled = isCancelled || ((upgradePerformResult != null) && upgradePerformResult.Cancelled);
                      if (wasCancelled)
                        throw new OperationCanceledException("3472389472389");
                    }
                    finally
                    {
                      //HINT: can be null in this case => e.g. Upgrade with PHP handling canceled: the error message "Installation Error in PHP-Version: # Error: 2147943135 - The installer was interrupted, please re-run installer. Contact your support personnel for more information."
                      if (upgradePerformResult == null)
                        upgradePerformResult = new WebProjectUpgradePerformResult { ProjectBasePath = webProjectBaseFolderPath, OriginalSourceProjectBasePath = webProjectBaseFolderPath };
                    }

                    // Counts as a success when there is nothing to show the user, or only
                    // informational entries.
                    if (!upgradePerformResult.AnythingToShowToEndUser || upgradePerformResult.HasEndUserInfosOnly())
                    {
                      resultWebProjectFileOrFolderPath = new ZlpFileOrDirectoryInfo(upgradePerformResult.ProjectBasePath);
                      // An internet error recorded in the result, rather than thrown, is raised
                      // here, so the outer loop can offer Retry.
                      var mustHaveInternetConnectionException = upgradePerformResult.Exceptions.OfType<MustHaveInternetConnectionException>().FirstOrDefault();
                      if (mustHaveInternetConnectionException != null)
                      {
                        throw new MustHaveInternetConnectionException(mustHaveInternetConnectionException.Reason);
                      }
                      // Opened read-write and closed in the outer finally with
                      // WaitFinishedInfo.All.
                      webProject = MainHost.Instance.SimpleLoadWebProject(upgradePerformResult.ProjectBasePath, ReadOnlyMode.ReadWrite);

                      if (!string.IsNullOrEmpty(upgradePerformResult.ProjectBasePath))
                      {
                        webProject.ReopenWebProject(upgradePerformResult.ProjectBasePath);
                      }

                      // The command-line flag requests database views for the freshly upgraded
                      // project.
                      if (ProducerCommandLineInfo.Current.WantCreateDatabaseViews)
                      {
                        var cmdLineProcessor = new CommandLineProcessor(form as Form);
                        cmdLineProcessor.ProcessCommand(CommandLineCommands.CreateDatabaseViews);
                      }

                      // All three settings groups are written back before the rebuild decision.
                      webProject.SettingsGeneral.Store();
                      webProject.SettingsOutput.Store();
                      webProject.SettingsLayout.Store();

                      //needed for "rebuild" after upgrade
                      if (webProject.BaseFolderPath.GetDirectories(@"Preview").Length == 0)
                      {
                        // MustRebuild is set when there is no Preview subfolder or when the check
                        // reported a major upgrade. isMajorUpgrade is the check's own value here,
                        // not isMajorUpgradeOverride.
                        result.MustRebuild = true;
                        isMajorUpgrade = false;
                      }

                      //needed for "rebuild" after upgrade
                      if (isMajorUpgrade)
                      {
                        result.MustRebuild = true;
                      }
                    }
                  }
                  catch (MustHaveInternetConnectionException)
                  {
                    // Rethrown unchanged so that it reaches the retry handler of the loop instead
                    // of the general handler below.
                    throw;
                  }
                  catch (Exception ex)
                  {
                    // Every other failure is logged. Unless it is a cancellation, it shows either
                    // the manual-upgrade dialog or UpgradeResultForm. It is then wrapped in
                    // SilentException, which leaves the loop and the method.
                    LogCentral.Current.Error(ex, "Exception during upgrading.");
                    if (!ex.IsOperationCanceledException())
                    {
                      if (MessageExceptionBoxHelper.MustUpgradeManually(ex))
                      {
                        showMustUpgradeManuallyDialog(form);
                      }
                      else
                      {
                        overlayFormHolder?.Close();
                        using (var upgradeResultForm = new UpgradeResultForm())
                        {
                          upgradeResultForm.Initialize(upgradePerformResult, ex);
                          upgradeResultForm.ShowDialog(form);
                        }
                      }
                    }
                    throw new SilentException(string.Empty, ex);
                  }

                  // Also runs for info-only results that already passed the success branch. The
                  // method throws only when GetException returns a non-null exception; otherwise
                  // it goes on to the success notification.
                  if (upgradePerformResult.AnythingToShowToEndUser)
                  {
                    overlayFormHolder?.Close();
                    var ex = upgradePerformResult.GetException();
                    if (MessageExceptionBoxHelper.IsMessageBoxPossible(ex))
                    {
                      // A foreignParent result shows the box over the application's main form when
                      // there is one, and over form otherwise.
                      MessageExceptionBoxHelper.ExtractMessageBoxInfos(ex, out var icon, out var buttons, out var message, out var foreignParent);
                      MainHost.Instance.MessageBoxShow(foreignParent ? (MainHost.Instance.ApplicationContext.MainForm ?? form) : form, message, RuntimeBaseConfiguration.ApplicationTitle, buttons, icon);
                    }
                    else
                    {
                      if (MessageExceptionBoxHelper.MustUpgradeManually(ex))
                      {
                        showMustUpgradeManuallyDialog(form);
                      }
                      else
                      {
                        using (var upgradeResultForm = new UpgradeResultForm())
                        {
                          upgradeResultForm.Initialize(upgradePerformResult, ex);
                          upgradeResultForm.ShowDialog(form);
                        }
                      }
                    }
                    if (ex != null)
                      throw new SilentException(string.Empty, ex);
                  }
                  // The success notification is queued on the main form's idle queue and then
                  // deferred once more through a zero-delay GuiTimer. This code requires the main
                  // form to be a MainForm that implements IIdleQueueProcessor.
                  if (!upgradePerformResult.AnythingToShowToEndUser || upgradePerformResult.HasEndUserInfosOnly())
                  {
                    var idleQueueProcessor = (IIdleQueueProcessor) MainHost.Instance.ApplicationContext.MainForm;
                    idleQueueProcessor.Enqueue(() =>
                    {
                      new GuiTimer(GuiTimer.ZeroDelay, null, () =>
                      {
                        var notifyBarLocation = ((MainForm) idleQueueProcessor).GetNotifyBarLocationInfo();
                        NotifyBarController.ShowNotificationBar(notifyBarLocation, new NotifyBarContentInformation
                        {
                          Icon = NotifyBarIcon.Success,
                          Text = Resources.ProjectSuccessfullyUpgraded,
                          ShowCloseButton = true
                        });
                      });
                    });
                  }
                }
                // One successful pass ends the retry loop.
                break;
              }
              catch (MustHaveInternetConnectionException)
              {
                // Cancel ends the upgrade with SilentException; Retry forces a fresh internet
                // check and runs the whole conversion again.
                if (!checkAskConnectToInternet(form as Form, overlayFormHolder))
                {
                  throw new SilentException();
                }
                InternetConnectionChecker.EnsureNextCheckForced();
              }
            }
          }
        }
        finally
        {
          // Null when no upgrade was needed or when the upgrade failed before the project was
          // loaded.
          webProject?.Close(WaitFinishedInfo.All, false);
        }
      }
      // Reached only without an exception, so callers see the new path only after a successful or
      // skipped upgrade.
      webProjectFileOrFolderPath = resultWebProjectFileOrFolderPath;
      return result;
    }

    /// <summary>
    /// Shows a Retry/Cancel box synchronously on the form's thread, closing the overlay first, and
    /// returns true only for Retry.
    /// </summary>
    private static bool checkAskConnectToInternet(Control form, MyOverlayFormHolder overlayFormHolder)
    {
      var result = false;
      FormHelper.SyncInvoke(form, new Action(() =>
      {
        overlayFormHolder?.Close();
        var dialogResult = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
        {
          Owner = form,
          Text = @"Sie sind nicht mit dem Internet verbunden.",
          Caption = RuntimeBaseConfiguration.ApplicationTitle,
          Buttons = MessageBoxButtons.RetryCancel,
          Icon = MessageBoxIcon.Exclamation,
        }.SetButtonText(DialogResult.Retry, Resources.SR_Retry).SetButtonText(DialogResult.Cancel, Resources.SR_Cancel));
        result = (dialogResult == DialogResult.Retry);
      }));
      return result;
    }

    /// <summary>
    /// Both parts are trimmed and separated by two line breaks, so "Text\n" plus " Step" gives
    /// "Text", a blank line, then "Step".
    /// </summary>
    private static string appendLogProgress(string initialText, string add)
    {
      return string.Format("{0}{1}{1}{2}", initialText.Trim(), Environment.NewLine, add.Trim());
    }

    /// <summary>
    /// OK is labelled to show more information and runs the online command; Cancel is the default
    /// button and only closes the box.
    /// </summary>
    private static void showMustUpgradeManuallyDialog(IWin32Window form)
    {
      var dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
      {
        Owner = form,
        Caption = RuntimeBaseConfiguration.ApplicationTitle,
        Text = @"Das Projekt verwendet ein individuelles Layout und kann deshalb nicht automatisch konvertiert werden.",
        Icon = MessageBoxIcon.Exclamation,
        Buttons = MessageBoxButtons.OKCancel,
        DefaultButton = MessageBoxDefaultButton.Button2
      }.SetButtonText(DialogResult.OK, "Mehr Informationen anzeigen").SetButtonText(DialogResult.Cancel, "SCHLIESSEN"));
      if (dr == DialogResult.OK)
      {
        MainHost.Instance.ExecuteOnlineCommand("convert-project-manually");
      }
    }

    /// <summary>
    /// Returns false when no upgrade is needed and throws MessageBoxException when an upgrade is
    /// needed but not allowed. needLegacyConverter is always taken from the check, and the
    /// major-upgrade outputs are set even in silent mode. The confirmation dialog appears only when
    /// not silent and when the check asks for confirmation; declining it throws SilentException.
    /// errorTolerantUpgradingForManufacturer stays false unless the dialog sets it.
    /// </summary>
    private static bool checkForUpgrade(out bool isMajorUpgrade, out int majorUpgradeFromVersion, out bool errorTolerantUpgradingForManufacturer, out bool needLegacyConverter, IWin32Window form, string webProjectBaseFolderPath, bool force,
      bool silent, string title, BeforeAskDelegate beforeAsk, ILayoutDownloadProcessImplementer layoutDownloader, IWidgetDownloadProcessImplementer widgetDownloader)
    {
      isMajorUpgrade = false;
      majorUpgradeFromVersion = 0;
      errorTolerantUpgradingForManufacturer = false;
      var webProjectUpgradeCheckinformation = new WebProjectUpgradeCheckInformation();
      webProjectUpgradeCheckinformation.WebProjectBaseFolderPath = webProjectBaseFolderPath;
      webProjectUpgradeCheckinformation.Force = force;
      webProjectUpgradeCheckinformation.LayoutDownloader = layoutDownloader;
      webProjectUpgradeCheckinformation.WidgetDownloader = widgetDownloader;
      webProjectUpgradeCheckinformation.GetOnlineCommandUrl = AppHost.MainHost.GetOnlineCommandUrl;
      var checkResult = WebProjectUpgradeController.CheckUpdate(webProjectUpgradeCheckinformation);
      needLegacyConverter = checkResult.NeedLegacyConverter;
      if (checkResult.NeedUpgrade)
      {
        if (checkResult.AllowUpgrade)
        {
          if (checkResult.IsMajorVersionUpgrade)
          {
            isMajorUpgrade = true;
            majorUpgradeFromVersion = checkResult.MajorUpgradeFromVersion;
          }
          
          if (!silent && checkResult.ShouldAskConfirm)
          {
            beforeAsk?.Invoke();
            var errorTolerantUpgradingForManufacturerTmp = false;
            var wantThrow = false;
            // The dialog runs synchronously on the form's thread. Its outcome travels through
            // captured locals because C# does not let a lambda assign out parameters.
            FormHelper.SyncOrAsyncInvoke((Control) form, AsyncMode.Sync, new Action(() =>
            {
              if (checkResult.IsMajorVersionUpgrade)
              { 
                if (AboutToUpgradeMajorForm.DoShowDialog(form, title, out errorTolerantUpgradingForManufacturerTmp) != DialogResult.OK)
                {
                  wantThrow = true;
                }
              }
              else
              {
                if (AboutToUpgradeMinorForm.DoShowDialog(form, title, out errorTolerantUpgradingForManufacturerTmp) != DialogResult.OK)
                {
                  wantThrow = true;
                }
              }
            }));
            // Thrown after the invoke returns, so the exception is raised on the calling thread
            // and not inside the UI callback.
            if (wantThrow)
              throw new SilentException();
            errorTolerantUpgradingForManufacturer = errorTolerantUpgradingForManufacturerTmp;
          }
        }
        else
        {
          throw new MessageBoxException(Resources.ProjectDoesNotAllowUpgrade, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return true;
      }
      return false;
    }
  }
}
