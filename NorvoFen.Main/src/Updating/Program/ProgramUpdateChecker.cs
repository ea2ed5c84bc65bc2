/*
 * Asks the update web service whether a newer program version exists and acts on the answer.
 * Automatic checks are throttled by a persisted last-check date and use the service's asynchronous
 * call, whose completion handler passes the answer to processUpdateCheckResult. Manual checks
 * through CoreCheckForUpdates run the same request behind a progress window and then call that
 * handler directly. Both paths build the request with getUpdateCheckInfoAll from the assembly
 * version, environment details and licensing values. The handler may switch to a freeware license
 * and quit, run the setup download and quit, or remember a declined version so later automatic
 * checks stay silent until a newer one appears.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.LicensingV16;
using static NorvoFen.Main.WebAccess.WebServiceManager;
using System.Web.Services.Protocols;
using static NorvoFen.Main.WebAccess.ProxyProtect;
using ZetaLongPaths;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Updating.Program;

/// <summary>
///     Checks for program updates.
/// </summary>
internal sealed class ProgramUpdateChecker
{
    /// <summary>
    /// Used by needCheckForUpdates: with a last check Monday at 10:00, the next automatic check is
    /// due from Tuesday at 10:00.
    /// </summary>
    internal const int AutomaticUpdateCheckIntervalDays = 1;

    private static readonly object TypeLock = new object();
    private static ProgramUpdateChecker _current;

    public static ProgramUpdateChecker Current
    {
        get
        {
            if (_current == null)
                lock (TypeLock)
                {
                    // Shared instance, created on first access to Current.
                    _current = new ProgramUpdateChecker();
                }

            return _current;
        }
    }

    public static bool UseAutomaticUpdateCheck
    {
        get
        {
            var restoredValue = PersistanceHelper.RestoreValue("UseAutomaticUpdateCheck");
            // The second argument supplies true as the fallback when the stored setting is absent.
            return ConvertHelper.ToBoolean(restoredValue, true);
        }
    }

    private static bool needCheckForUpdates
    {
        get
        {
            if (UseAutomaticUpdateCheck)
            {
                // When nothing is stored, lastUpdateCheckDate falls back to DateTime.MinValue, so
                // the very first automatic check is due at once.
                var checkPerformAfterDate = lastUpdateCheckDate.AddDays(AutomaticUpdateCheckIntervalDays);
                return checkPerformAfterDate <= DateTime.Now;
            }

            return false;
        }
    }

    private static DateTime lastUpdateCheckDate
    {
        get => ConvertHelper.ToDateTime(PersistanceHelper.RestoreValue("LastUpdateCheckDate"), DateTime.MinValue);
        set => PersistanceHelper.SaveValue("LastUpdateCheckDate", value);
    }

    public void CheckPerformAsyncUpdateCheck()
    {
        if (needCheckForUpdates)
        {
            // The date is saved before the request starts, so an offline or failed check still
            // counts and the next one waits a full interval.
            lastUpdateCheckDate = DateTime.Now;

            coreCheckForUpdatesAsync(true);
        }
        else
            ((MainForm)MainHost.Instance.ApplicationContext.MainForm).NotifyAfterProgramUpdateCheck();
    }

    /// <summary>
    /// Synchronous check. The progress dialog shows only if the work takes longer than the default
    /// delay, and the result is processed with forceDialog true, so an available update is offered
    /// even if the user declined that version before.
    /// </summary>
    public static void CoreCheckForUpdates(
        bool quietIfNoUpdatePresent,
        Action actionOnSuccessAndNoUpdate)
    {
        var updateCheckVersion = GetUpdateCheckVersion();
        EltaTor.Logging.LogCentral.Current.Info("About to check for updates for client with version „{0}“.", updateCheckVersion);
        var ws = WebServiceManager.Current.CheckUpdateWS;
        // Stays null if the worker never assigns it; processUpdateCheckResult then takes the
        // no-update branch because it tests result?.IsPresent.
        UpdatePresentCheckResult result = null;
        // Both connection checks run before the progress window is built.
        InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für die Update-Prüfung müssen Sie mit dem Internet verbunden sein.", true, false);
        InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable("Für die Update-Prüfung müssen Sie mit dem Internet verbunden sein.", true, false);
        var background = new BackgroundWorkerLongProgressGuiParameters();
        background.Text = "Prüfe auf Updates…";
        background.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
        background.OwnerForm = MainHost.GetIntelligentActiveForm();
        background.CancellationMode = ProgressCancellationMode.UserCancellationRequestHasPriority;
        background.Worker = (sender, args) =>
        {
            // Applies the application culture at the start of the worker delegate, before the web
            // service call.
            MainHost.Instance.ApplyCulture();
            // The second callback substitutes a result with IsPresent false, so that path also
            // ends in the no-update branch.
            WebServiceManager.GuardWebServiceCall(
                () =>
                {
                    ProxyProtect.DoProxyProtect(ws, MainHost.GetIntelligentActiveForm(), () =>
                        result = ws.IsUpdatePresent(getUpdateCheckInfoAll(quietIfNoUpdatePresent))
                    );
                },
                c => { result = new UpdatePresentCheckResult() {IsPresent = false}; },
                delegate { });
        };

        // The empty using block is where the worker runs. The next line reads result, so it relies
        // on the worker having finished when the block ends.
        using (new BackgroundWorkerLongProgressGui(background))
        {
        }

        processUpdateCheckResult(result, quietIfNoUpdatePresent, true, actionOnSuccessAndNoUpdate);
    }

    /// <summary>
    /// Does nothing when no internet connection is detected. The quiet flag is passed as user state
    /// and comes back as e.UserState in wsIsUpdatePresentCompleted.
    /// </summary>
    private void coreCheckForUpdatesAsync(bool quietIfNoUpdatePresent)
    {
        if (InternetConnectionChecker.IsConnectedToInternet(false))
            try
            {
                var info = getUpdateCheckInfoAll(quietIfNoUpdatePresent);
                LogCentral.Current.Info($"About to check for updates for client with version „{info.EnvironmentInfo.VersionNo}“.");
                var ws = WebServiceManager.Current.CheckUpdateWS;
                ws.IsUpdatePresentCompleted += wsIsUpdatePresentCompleted;
                ws.IsUpdatePresentAsync(info, quietIfNoUpdatePresent);
            }
            catch (WebException ex)
            {
                // Only WebException is caught here; other exceptions from building the request or
                // starting the call propagate to CheckPerformAsyncUpdateCheck.
                LogCentral.Current.Error(ex, "Silently eating WebException when async checking for NorvoFen updates.");
            }
    }

    /// <summary>
    /// Builds the request sent both for the check and for the later setup download.
    /// </summary>
    private static UpdatePresentCheckInformation getUpdateCheckInfoAll(bool quietIfNoUpdatePresent)
    {
        var updateCheckVersion = GetUpdateCheckVersion();

        var env = GetUpdateCheckInfo();

        var info = new UpdatePresentCheckInformation();
        // Version of the assembly containing this class, as Version.ToString text; the server
        // compares against this string.
        info.CurrentVersionStringToCheckAgainst = updateCheckVersion.ToString();
        info.EnvironmentInfo = env;
        // Two fixed entries come first: "quiet-check" as "True" or "False" from bool.ToString, and
        // "website-url".
        info.CustomValues =
            [
                new InfoValue() { Key = "quiet-check", Value = quietIfNoUpdatePresent.ToString() },
                new InfoValue() { Key = "website-url", Value = LicensingValuesHelper.GetWebsiteUrl(key: null) },
            ];

        // The array is copied to a list so the licensing values can be appended after the fixed
        // entries, in their order, with no check for duplicate keys.
        var customValuesList = info.CustomValues.ToList();
        customValuesList.AddRange(
            LicensingValuesHelper.GetAdditionalValues(blockTracking: false).Select(key => new InfoValue()
            {
                Key = key.Key,
                Value = key.Value
            }));

        info.CustomValues = customValuesList.ToArray();
        return info;
    }

    private static Version GetUpdateCheckVersion()
    {
        return typeof(ProgramUpdateChecker).Assembly.GetName().Version;
    }

    private static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
    {
        // VersionNo comes from ProducerAssemblyInformation, separate from the assembly version
        // sent in CurrentVersionStringToCheckAgainst; the async path logs this one.
        SafeApplicationEnvironmentInformation info =
            new SafeApplicationEnvironmentInformation()
            {
                LicenseKey = LicenseManager.Instance.CurrentKey,
                NetVersion = Environment.Version.ToString(),
                UsedUILanguage3 = MainHost.Instance.UsedUILanguage2,
                VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                OS = Environment.OSVersion.VersionString,
                Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                Is64BitProcess = Environment.Is64BitProcess,
            };
        return info;
    }

    private static void processUpdateCheckResult(
        UpdatePresentCheckResult result,
        bool quietIfNoUpdatePresent,
        bool forceDialog,
        Action actionOnSuccessAndNoUpdate)
    {
        // Server instructions are scanned before any update handling. Keys are compared with
        // string.Equals, which is ordinal and case-sensitive.
        if (result?.CustomValues is { } customInfoValues)
            foreach (var value in customInfoValues)
                if (!string.IsNullOrEmpty(value.Key))
                    if (string.Equals(value.Key, "deactivate-license"))
                    {
                        var doDeactivateLicense = ConvertHelper.ToBoolean(value.Value);
                        if (doDeactivateLicense)
                        {
                            // A "deactivate-license" value that converts to true replaces the
                            // license, shows a warning, shuts down the task bar helper and exits;
                            // the return skips all update handling.
                            deactivateLicense();
                            MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                            {
                                Owner = MainHost.GetIntelligentActiveForm(),
                                Text = Resources.SR_LicenseDeactivatedHtml,
                                AllowHtmlText = MyMessageBoxInformation.AllowHtml.True,
                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Warning,
                                DefaultButton = MessageBoxDefaultButton.Button1
                            }.SetButtonText(DialogResult.Yes, Resources.SR_Quit));
                            MainHost.Instance.ForcedApplicationExit = true;
                            TbbProcessHelper.EnsureStopped();
                            Application.Exit();
                            return;
                        }
                    }

        if (result?.IsPresent == true)
        {
            LogCentral.Current.Info("There IS an update available for client with version „{0}“.", GetUpdateCheckVersion());
            // Version the user last declined; empty or missing means nothing was declined.
            var noCheckForVersionIfGreaterThanString = PersistanceHelper.RestoreValue("updateNotifyIfGreaterThan") as string;
            var noCheckForVersionIfGreaterThan =
                !string.IsNullOrEmpty(noCheckForVersionIfGreaterThanString)
                    ? new Version(noCheckForVersionIfGreaterThanString)
                    : null;

            // An empty server version becomes 0.0, which is never greater than a stored declined
            // version.
            var versionReportedByUpdateServer =
                string.IsNullOrEmpty(result.NewVersionNumber)
                    ? new Version()
                    : new Version(result.NewVersionNumber);

            // Example: the user declined 5.2.0. An automatic check reporting 5.2.0 stays silent,
            // one reporting 5.3.0 shows the dialog. A manual check always shows it because
            // forceDialog is true.
            if (forceDialog || noCheckForVersionIfGreaterThan == null || versionReportedByUpdateServer > noCheckForVersionIfGreaterThan)
            {
                // On Yes the setup is downloaded and run, then the application exits;
                // actionOnSuccessAndNoUpdate is not invoked on this path.
                if (UpdateAvailableMessageBoxForm.ShowAsMessageBox(MainHost.GetIntelligentActiveForm(), result) == DialogResult.Yes)
                {
                    var ws = WebServiceManager.Current.CheckUpdateWS;
                    new SetupDownloadController(ws).DownloadAndRunSetup(
                        MainHost.GetIntelligentActiveForm(),
                        getUpdateCheckInfoAll(quietIfNoUpdatePresent),
                        result.DirectDownloadUrl
                    );
                    MainHost.Instance.ForcedApplicationExit = true;
                    TbbProcessHelper.EnsureStopped();
                    Application.Exit();
                }
                else
                {
                    LogCentral.Current.Info("User did NOT want to download the available "+ $"update for client with version „{GetUpdateCheckVersion()}“.");
                    // Records the declined version for the comparison above.
                    PersistanceHelper.SaveValue("updateNotifyIfGreaterThan", result.NewVersionNumber);

                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).NotifyAfterProgramUpdateCheck();
                    actionOnSuccessAndNoUpdate?.Invoke();
                }
            }
            else
            {
                LogCentral.Current.Info("Already checked for update, user did NOT want to download the available " +
                                        $"update for client with version „{GetUpdateCheckVersion()}“. Not notifying for this version again.");

                ((MainForm)MainHost.Instance.ApplicationContext.MainForm).NotifyAfterProgramUpdateCheck();
            }
        }
        else
        {
            // Also reached when result is null.
            LogCentral.Current.Info($"There are NO updates for client with version „{GetUpdateCheckVersion()}“.");

            // The "latest version" message appears only when the check is not quiet and no
            // callback was given; a callback replaces it.
            if (!quietIfNoUpdatePresent)
                if (actionOnSuccessAndNoUpdate == null)
                    MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(),
                        Resources.Str_ProgramUpdateChecker_HavingLatestVersion,
                        RuntimeBaseConfiguration.ApplicationTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

            // Runs regardless of the quiet flag.
            actionOnSuccessAndNoUpdate?.Invoke();

            // With a callback the main form is not notified here.
            if (actionOnSuccessAndNoUpdate == null)
                ((MainForm)MainHost.Instance.ApplicationContext.MainForm).NotifyAfterProgramUpdateCheck();
        }
    }

    /// <summary>
    /// Replaces the current license with a freeware license and writes it to persistent storage.
    /// </summary>
    private static void deactivateLicense()
    {
        LicenseManager.Instance.CreateSetFreewareLicense();
        LicenseManager.Instance.StoreLicenseToPersistentStorage();
    }

    /// <summary>
    /// Completion of the asynchronous check, always processed with forceDialog false and no
    /// callback, so declined versions stay suppressed.
    /// </summary>
    private void wsIsUpdatePresentCompleted(object sender, IsUpdatePresentCompletedEventArgs e)
    {
        try
        {
            // Service errors are logged and no result is processed, so no user-visible reaction or
            // main form notification follows.
            if (e.Error == null)
                processUpdateCheckResult(e.Result, Convert.ToBoolean(e.UserState), false, null);
            else
                LogCentral.Current.Error(e.Error, "Silently eating error when async checking for NorvoFen updates.");
        }
        catch (WebException ex)
        {
            // Only WebException is caught; other exceptions thrown while processing the result
            // leave this handler.
            LogCentral.Current.Error(ex, "Silently eating WebException when async checking for NorvoFen updates.");
        }
    }
}
