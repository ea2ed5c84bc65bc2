/*
 * Hosts the taskbar helper process: Main creates the single host instance in Current, points
 * logging at its configuration file and calls process. process initializes the instance, refuses
 * to start when another process of the same name exists or the useTbb setting is false, and
 * otherwise runs the main form until exit. The host implements many environment interfaces, mostly
 * with fixed answers, so library code expecting a GUI, preview server or licensing host gets
 * logging instead of dialogs, fixed loopback preview addresses and unlimited feature values.
 * Settings reach both persistent storages through externalValueRetriever, which checks
 * command-line settings before app.config. Exceptions from the UI thread, the app domain and
 * process all meet in doHandleException, and a termination request sets ForcedApplicationExit,
 * which CheckTerminate turns into a TerminateAppException that ends in TerminateMe.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.InMemoryCaching;
using EltaTor.Common.IO;
using EltaTor.Data.Caching;
using EltaTor.Data.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.App.CommandLineClientSettings;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
using NorvoFen.TaskBarBuddy.App;
using NorvoFen.TaskBarBuddy.Base;
using NorvoFen.TaskBarBuddy.Main;
using NorvoFen.TaskBarBuddy.WebAccess;
using System;

namespace NorvoFen.TaskBarBuddy.AppHost
{

/// <summary>
/// Represents the host for the Task Bar Buddy.
/// </summary>
public sealed partial class TaskBarBuddyHost : RuntimeAppBaseHost, IMessageBoxProvider, IGuiServices, ILogTarget, IExceptionHandler, ICachingEnvironment, IWebEnvironment, IPreviewOutputWebServerEnvironment,
    ILicensingAppHostConnector, IBackupEnvironment, IFreewareVersionNoticeFetcher
{

    /// <summary>
    /// Retrieves the current global instance.
    /// </summary>
    public static TaskBarBuddyHost Current { get; private set; }

    /// <summary>
    /// Created in InitializeInstance, where handlers are attached to its update error events; those
    /// handlers log each error and can overwrite the reported update status.
    /// </summary>
    private AdoNetUpdaterInformation _dataUpdaterInfo;

    /// <summary>
    /// Created and initialized lazily on first access through ICachingEnvironment.MemCacheManager;
    /// stays null until then.
    /// </summary>
    private MemCacheManager _memCacheManager;

    /// <summary>
    /// Created lazily through ICachingEnvironment.SqlCacheManager; InitializeInstance triggers that
    /// creation when it starts scavenging.
    /// </summary>
    private DataCacheManager _sqlCacheManager;

    /// <summary>
    /// Must exist before externalValueRetriever runs, because that retriever asks it first;
    /// InitializeInstance creates it before assigning the retriever to the storages.
    /// </summary>
    private CommandLineClientSettingsController _commandLineClientSettingsController;

    /// <summary>
    /// Explains which profiler should be integrated, if any.
    /// </summary>
    public override ProfilerInfos UseProfiler
    {
        get 
        {
            // Each read returns a fresh, default ProfilerInfos, and NewWebProjectContext passes
            // that value on to every new web project context.
            return new ProfilerInfos();
        }
        // Assigned values are discarded, so reading the property never returns what was set.
        set
        {
            // do nothing
        }
    }

    /// <summary>
    /// Builds and returns the folder scope search context.
    /// </summary>
    public FolderScopeSearchContext FolderScopeSearchContext
    {
        get 
        {
            // Built anew on every read from the current WebProject; the project itself is passed
            // only when it is loaded, while its layout and variant are still queried in every
            // case.
            return new FolderScopeSearchContext(this, this, null, WebProject.IsLoaded ? WebProject : null, WebProject.GetLayout(false), WebProject.GetVariant(true));
        }
    }

    /// <summary>
    /// Builds and returns the folder scope search helper.
    /// </summary>
    public FolderScopeSearchHelper FolderScopeSearchHelper
    {
        get
        {
            // Wraps a freshly built FolderScopeSearchContext, so each read reflects the WebProject
            // at that moment.
            return new FolderScopeSearchHelper(FolderScopeSearchContext);
        }
    }

    /// <summary>
    /// Scoped reader for templates.
    /// </summary>
    public ScopedTemplateContentReadController ScopedTemplateContentReadController
    {
        get
        {
            // Like the helper above, each read creates a new reader over a new search context.
            return new ScopedTemplateContentReadController(FolderScopeSearchContext);
        }
    }

    /// <summary>
    /// Initializes the thread pool.
    /// </summary>
    protected override void InitializeThreadPool()
    {
        // The environment must be set before Start so pooled work can reach the host from its
        // first run; ExitInstance clears it again.
        ThreadPoolManager.Instance.SetEnvironment(this);
        ThreadPoolManager.Instance.Start();
    }

    /// <summary>
    /// Provides access to the SQL cache manager.
    /// </summary>
    DataCacheManager ICachingEnvironment.SqlCacheManager
    {
        get
        {
            // First access creates the manager and initializes it with a default configuration;
            // later accesses return the same instance.
            if (_sqlCacheManager == null)
            {
                _sqlCacheManager = new DataCacheManager();
                _sqlCacheManager.Initialize(new DataCacheManagerConfiguration());
            }
            return _sqlCacheManager;
        }
    }

    /// <summary>
    /// Provides access to the in-memory cache manager.
    /// </summary>
    MemCacheManager ICachingEnvironment.MemCacheManager
    {
        get
        {
            // Same lazy pattern as the SQL cache manager: one instance, created with a default
            // configuration on first access.
            if (_memCacheManager == null)
            {
                _memCacheManager = new MemCacheManager();
                _memCacheManager.Initialize(new MemCacheManagerConfiguration());
            }
            return _memCacheManager;
        }
    }

    /// <summary>
    /// Exceptions that library code asks to show are only written to the error log; no dialog
    /// appears.
    /// </summary>
    void IExceptionHandler.ShowException(Exception exception)
    {
        LogCentral.Current.LogError(exception);
    }

    /// <summary>
    /// The host is its own exception handler, so ShowException above receives these calls.
    /// </summary>
    IExceptionHandler IGuiServices.ExceptionHandler
    {
        get
        {
            return this;
        }
    }

    /// <summary>
    /// Nothing is checked, so callers polling for a stop request always continue.
    /// </summary>
    void IGuiServices.CheckAsyncStopProcessing()
    {
        // nop
    }

    /// <summary>
    /// The level argument is ignored here and in the two methods below; the method chosen decides
    /// the severity: Log writes info, LogError writes error, LogWarning writes a warning.
    /// </summary>
    void ILogTarget.Log(LogLevel level, string text)
    {
        LogCentral.Current.LogInfo(text);
    }

    void ILogTarget.LogError(LogLevel level, string text)
    {
        LogCentral.Current.LogError(text);
    }

    void ILogTarget.LogWarning(LogLevel level, string text)
    {
        LogCentral.Current.LogWarn(text);
    }

    /// <summary>
    /// Public counterparts of the ILogTarget methods with the same severity mapping, for callers
    /// without a level.
    /// </summary>
    public void Log(string text)
    {
        LogCentral.Current.LogInfo(text);
    }

    public void LogWarning(string text)
    {
        LogCentral.Current.LogWarn(text);
    }

    public void LogError(string text)
    {
        LogCentral.Current.LogError(text);
    }

    /// <summary>
    /// Nothing is buffered here, so a request to flush the log to file has no work to do.
    /// </summary>
    void ILogTarget.WriteLogToFile()
    {
        // nop
    }

    /// <summary>
    /// No previous messages are kept, so the answer is always null whatever the level.
    /// </summary>
    string ILogTarget.GetPrevLogMessage(LogLevel level)
    {
        return null;
    }

    /// <summary>
    /// Setting this flag has no effect.
    /// </summary>
    bool ILogTarget.AutoBreak
    {
        set
        {
            // nop
        }
    }

    /// <summary>
    /// No box is displayed; the result is the answer of the first button, as if the user had
    /// accepted the default.
    /// </summary>
    public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return CalculateMessageBoxDialogResult(buttons, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// No box is displayed; the result is the answer of the given default button, computed by
    /// CalculateMessageBoxDialogResult.
    /// </summary>
    public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        return CalculateMessageBoxDialogResult(buttons, defaultButton);
    }

    [STAThread]
    static int Main(string[] args)
    {
        // ForceLoad is constructed before anything else; Current is then set before logging
        // starts, because later code reaches the host through Current.
        new ForceLoad();
        Current = new TaskBarBuddyHost();
        // The handler must be attached before SetLoggingActive so logging reads its configuration
        // from LoggingHelper's path; the flag ends the search there even when that file does not
        // exist.
        LogCentral.FindConfigurationFilePath += delegate
        {
            return new LogCentralFindConfigurationFilePathResult
            {
                LogFileConfigurationPath = LogConfigurationFilePath.FullName,
                FinishSearchingEvenIfConfigurationFileDoesNotExists = true
            };
        };
        LoggingHelper.SetLoggingActive();
        // The return value becomes the process exit code: 0 on success, 1 after an exception, -2
        // when disabled by settings, -3 when another instance runs.
        return Current.process(args);
    }

    private static ZlpFileInfo LogConfigurationFilePath
    {
        get
        {
            return LoggingHelper.LogConfigurationFilePath;
        }
    }

    private static string ApplicationBaseName
    {
        get
        {
            // Name of the entry assembly file without its extension, taken from its location.
            return ZlpPathHelper.GetFileNameWithoutExtension(ProducerAssemblyInformation.EntryAssemblyLocation);
        }
    }

    public override void ShellExecute(string url)
    {
        // Mono's shell execution fails before it starts xdg-open: there the address is handed to xdg-open, as the main program does.
        var fileName = HighLevelExpandParameters(url);
        // On Unix the expanded address is passed to xdg-open as one quoted argument with
        // UseShellExecute off; on other platforms the expanded address itself is started.
        Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false } : new ProcessStartInfo(fileName));
    }

    public override string HighLevelExpandParameters(string url)
    {
        // Delegates to ExpandCommonUrlParameters, so {DefaultAppParams} and log file path macros
        // are expanded before ShellExecute starts anything.
        return ExpandCommonUrlParameters(url);
    }

    protected override void InitializeLicensing()
    {
        // The manager gets the host as its connector before restoring, because restoring reads
        // stored values through ILicensingAppHostConnector.RestoreLicenseValue, which
        // decideStorage routes to user or global storage.
        LicenseManager.Instance.Initialize(this);
        LicenseManager.Instance.RestoreLicenseFromPersistentStorage();
    }

    protected override void InitializeInstance()
    {
        // Base initialization comes first, since the persistent storages changed below belong to
        // the base class.
        base.InitializeInstance();
        IsNonblockingGui = true;
        _commandLineClientSettingsController = new CommandLineClientSettingsController();
        // Both storages share one retriever, so a command-line or app.config value answers lookups
        // in either storage.
        base.GlobalPersistentStorage.ExternalValueRetriever = externalValueRetriever;
        base.UserPersistentStorage.ExternalValueRetriever = externalValueRetriever;
        _dataUpdaterInfo = new AdoNetUpdaterInformation();

        // Logs a summary line and then each error numbered from 1; with three errors the lines
        // read 1/3, 2/3 and 3/3.
        _dataUpdaterInfo.UpdateErrorOccurred += (sender, args) =>
        {
            LogCentral.Current.LogError(string.Format("UpdateError occurred: {0} errors. Error texts follow.", args.Errors.Length));
            var counter = 0;
            foreach (var error in args.Errors)
            {
                LogCentral.Current.LogError(string.Format("UpdateError {0}/{1}: {2}.", counter + 1, args.Errors.Length, error));
                counter++;
            }
        };

        // When the configuration flag is set, the status in the event arguments is replaced with
        // the configured one; otherwise the status is only logged.
        _dataUpdaterInfo.RowUpdatingErrorOccurs += (sender, args) =>
        {
            LogCentral.Current.LogError(string.Format("RowUpdatingErrorOccurs occurred. Update status is '{0}'.", args.UpdateStatus));
            if (RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedChangeStatus)
            {
                var newStatus = RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", newStatus));
                args.UpdateStatus = newStatus;
            }
        };
        // Same handling as RowUpdatingErrorOccurs, driven by the same two configuration values.
        _dataUpdaterInfo.RowUpdatedErrorOccurred += (sender, args) =>
        {
            LogCentral.Current.LogError(string.Format("RowUpdatedZeroRecordsAffected occurred. Update status is '{0}'.", args.UpdateStatus));
            if (RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedChangeStatus)
            {
                var newStatus = RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", newStatus));
                args.UpdateStatus = newStatus;
            }
        };

        // An empty handler is attached, so raising this event finds a subscriber but changes
        // nothing.
        LayoutConfigurationItem.ResolveEditorType += (sender, e) =>
            {
            };
        ((ICachingEnvironment)this).SqlCacheManager.StartScavenge();
    }

    protected override void ExitInstance()
    {
        // Detaches the host from the thread pool before base shutdown, reversing
        // InitializeThreadPool.
        ThreadPoolManager.Instance.SetEnvironment(null);
        base.ExitInstance();
    }

    /// <summary>
    /// Makes sure that the actual application process is terminated (in deployed mode).
    /// </summary>
    public void TerminateMe()
    {
        // ForcedApplicationExit is set before Application.Exit so later CheckTerminate calls throw
        // instead of continuing.
        LogCentral.Current.Info("Terminating now.");
        ForcedApplicationExit = true;
        Application.Exit();
    }

    /// <summary>
    /// Callers poll this; it throws TerminateAppException either after a forced exit or when a
    /// per-process terminate file exists, and doHandleException routes that exception back to
    /// TerminateMe.
    /// </summary>
    public void CheckTerminate()
    {
        if (ForcedApplicationExit)
        {
            ThrowTerminateMe();
            return;
        }
        var process = Process.GetCurrentProcess();
        // The file sits beside the entry assembly with its extension changed to ".<process
        // id>.terminate"; for process id 4711 the extension becomes .4711.terminate, so each
        // running process watches its own file.
        var terminateFile = new ZlpFileInfo(Assembly.GetEntryAssembly().Location).ChangeExtension(string.Format(".{0}.terminate", process.Id));
        if (terminateFile.Exists)
        {
            LogCentral.Current.Info(string.Format("Program wants to be terminated because of terminate-file '{0}'. Exiting now.", terminateFile));
            // The file is deleted before throwing so the request is handled once.
            terminateFile.SafeDelete();
            ThrowTerminateMe();
        }
    }

    private void ThrowTerminateMe()
    {
        throw new TerminateAppException();
    }

    private WebProjectContext NewWebProjectContext()
    {
        // Wires the host into every environment slot of the context, while fonts come from the
        // shared WebFontsGuiController instance.
        return new WebProjectContext
        {
            CachingEnvironment = this,
            GlobalFolderEnvironment = this,
            PreviewOutputWebServerEnvironment = this,
            WebEnvironment = this,
            LayoutAndVariantLocator = LayoutAndVariantLocator,
            WebFontsProvider = WebFontsGuiController.Instance,
            ProfilerInfos = UseProfiler
        };
    }

    /// <summary>
    /// Creates a new web project in an empty context with which the client application can work.
    /// </summary>
    public WebProject NewWebProject(ReadOnlyMode mode = ReadOnlyMode.NormalMetatagAction)
    {
        // The context's locator was built from the host's current WebProject, so it is pointed at
        // the new project before that project is returned.
        var webProject = new WebProject(NewWebProjectContext(), mode);
        webProject.Context.LayoutAndVariantLocator.Project = webProject;
        return webProject;
    }

    public WebProject WebProject { get; private set; }

    public ShopContext ShopContext { get; private set; }

    /// <summary>
    /// Retrieves the current layout and variant locator.
    /// </summary>
    public LayoutAndVariantLocatorBase LayoutAndVariantLocator
    {
        get
        {
            // A new locator around the current WebProject on each read; NewWebProject reassigns
            // its Project afterwards.
            return new DefaultLayoutAndVariantLocator(WebProject);
        }
    }

    /// <summary>
    /// {DefaultAppParams} gets the values the main program's host puts there (those that do not identify the user or the machine).
    /// </summary>
    public override string ExpandCommonUrlParameters(string url)
    {
        // Example: "...?{DefaultAppParams}" becomes
        // "...?app-version=...&version-name=...&version-type=...&website-url=...", each value
        // URL-encoded; missing license data or website address gives an empty value, not a missing
        // pair.
        if (url != null && url.Contains("{DefaultAppParams}"))
        {
            var values = new Dictionary<string, string>
            {
                [@"app-version"] = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                [@"version-name"] = LicenseManager.Instance.CurrentVersionName ?? string.Empty,
                [@"version-type"] = LicenseManager.Instance.CurrentVersion?.VersionType.ToString() ?? string.Empty,
                [@"website-url"] = WebProject?.SettingsGeneral?.WwwAddress ?? string.Empty
            };
            url = url.Replace("{DefaultAppParams}", string.Join("&", values.Select(v => v.Key + "=" + PathHelper.UrlEncode(v.Value, PathHelper.UrlEncoding.RFC, Encoding.Default))));
        }
        // File path macros are expanded for every non-matching URL as well, so this runs even when
        // no placeholder was found.
        return LogCentral.ExpandFilePathMacros(url);
    }

    public override ZlpDirectoryInfo GetAlternativeFolderPath(FolderStorageKind kind)
    {
        return null; // no alternative folder path for that app
    }

    public override void NotifyAboutException(Exception x)
    {
        // Reported exceptions take the same path as unhandled ones.
        doHandleException(x, true);
    }

    private int process(string[] args)
    {
        // Handlers are attached before InitializeInstance so failures during startup are caught as
        // well.
        Application.ThreadException += applicationThreadException;
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        AppDomain.CurrentDomain.UnhandledException += currentDomainUnhandledException;

        try
        {
            InitializeInstance();

            Thread.CurrentThread.Name = RuntimeBaseConfiguration.ApplicationTitle + " scheduler thread";
            // Another process with the same name blocks startup; the check runs after
            // initialization, so logging already works for the message below.
            if (checkIsAlreadyRunning())
            {
                LogCentral.Current.Info("Taskbar Buddy is already running, not starting another instance, exiting now.");
                MyExitCode = -3;
            }
            else if (ConvertHelper.ToBoolean(TbbSettings.GetValue("useTbb", bool.TrueString), true))
            {
                LogCentral.Current.Info("Taskbar Buddy is enabled by settings, starting now.");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                FormBase.IsDesignMode = false;
                Application.Run(new MainForm());
            }
            else
            {
                LogCentral.Current.Info("Taskbar Buddy is disabled by settings, not starting further.");
                MyExitCode = -2;
            }

            // Runs after the main form closes or after either refusal; when an exception is thrown
            // inside the try, it is not reached.
            ExitInstance();
        }
        catch (Exception x)
        {
            // An exit code already set, for example by currentDomainUnhandledException, is kept;
            // otherwise an exception yields 1.
            if (!MyExitCode.HasValue)
            {
                MyExitCode = ExceptionExitCode;
            }
            doHandleException(x, false);
        }

        return MyExitCode ?? SuccessExitCode;
    }

    private static bool checkIsAlreadyRunning()
    {
        var process = Process.GetCurrentProcess();
        // Any other process whose name matches case-insensitively counts, excluding the current
        // process by id.
        return Process.GetProcesses().Where(q => safeGetProcessName(q).EqualsNoCase(process.ProcessName) && q.Id != process.Id).Any();
    }

    private const int SuccessExitCode = 0;

    private const int ExceptionExitCode = 1;

    /// <summary>
    /// Shared by the whole process; null means nothing set the code, which process returns as
    /// SuccessExitCode.
    /// </summary>
    private static int? MyExitCode;

    private void doHandleException(Exception e, bool canForward)
    {
        // The order of checks matters: termination and cancellation are handled before logging, so
        // neither is written as an error.
        if (e is TerminateAppException)
        {
            TerminateMe();
            return;
        }
        if (e is OperationCanceledException)
        {
            return; // accepted
        }

        LogCentral.Current.Error(e);
        // After an exit has begun, exceptions are only logged; the licensing and concurrency
        // checks and the console output are skipped.
        if (IsExiting)
        {
            return;
        }

        if (e is LicensingException)
        {
            LogCentral.Current.LogInfo("Ignoring licensing exception.", e);
            return;
        }

        if (e is DBConcurrencyException)
        {
            LogCentral.Current.LogWarn("DBConcurrencyException occurred.", e);
            return;
        }

        // Any remaining exception is also written to the console, after having been logged above.
        Console.WriteLine(@"Exception occurred:");
        Console.WriteLine(e.Message);
    }

    public static Control GetIntelligentActiveForm()
    {
        // Falls back to the main form when no form is active; returns null if neither exists.
        return Form.ActiveForm ?? MainForm.Instance;
    }

    private void currentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        // Sets the exit code to 1 before handling, overriding any earlier code.
        MyExitCode = ExceptionExitCode;
        doHandleException(e.ExceptionObject as Exception, true);
    }

    private void applicationThreadException(object sender, ThreadExceptionEventArgs e)
    {
        doHandleException(e.Exception, true);
    }

    /// <summary>
    /// Calculates the dialog result for system.
    /// </summary>
    private static DialogResult CalculateMessageBoxDialogResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
    {
        // Returns the answer of the chosen default button. With YesNoCancel, Button3 gives Cancel;
        // for two-button sets, Button3 and unknown values give Cancel or No; unrecognized button
        // sets give OK.
        switch (buttons)
        {
            case MessageBoxButtons.AbortRetryIgnore:
                switch (defaultButton)
                {
                    case MessageBoxDefaultButton.Button1:
                        return DialogResult.Abort;
                    case MessageBoxDefaultButton.Button2:
                        return DialogResult.Retry;
                    case MessageBoxDefaultButton.Button3:
                        return DialogResult.Ignore;
                    default:
                        return DialogResult.Abort;
                }
            case MessageBoxButtons.OK:
                return DialogResult.OK;
            case MessageBoxButtons.OKCancel:
                switch (defaultButton)
                {
                    case MessageBoxDefaultButton.Button1:
                        return DialogResult.OK;
                    case MessageBoxDefaultButton.Button2:
                        return DialogResult.Cancel;
                    case MessageBoxDefaultButton.Button3:
                        return DialogResult.Cancel;
                    default:
                        return DialogResult.Cancel;
                }
            case MessageBoxButtons.RetryCancel:
                switch (defaultButton)
                {
                    case MessageBoxDefaultButton.Button1:
                        return DialogResult.Retry;
                    case MessageBoxDefaultButton.Button2:
                        return DialogResult.Cancel;
                    case MessageBoxDefaultButton.Button3:
                        return DialogResult.Cancel;
                    default:
                        return DialogResult.Cancel;
                }
            case MessageBoxButtons.YesNo:
                switch (defaultButton)
                {
                    case MessageBoxDefaultButton.Button1:
                        return DialogResult.Yes;
                    case MessageBoxDefaultButton.Button2:
                        return DialogResult.No;
                    case MessageBoxDefaultButton.Button3:
                        return DialogResult.No;
                    default:
                        return DialogResult.No;
                }
            case MessageBoxButtons.YesNoCancel:
                switch (defaultButton)
                {
                    case MessageBoxDefaultButton.Button1:
                        return DialogResult.Yes;
                    case MessageBoxDefaultButton.Button2:
                        return DialogResult.No;
                    case MessageBoxDefaultButton.Button3:
                        return DialogResult.Cancel;
                    default:
                        return DialogResult.Cancel;
                }
            default:
                return DialogResult.OK;
        }
    }

    string IPreviewOutputWebServerEnvironment.InternalPreviewBaseFullAbsoluteUrl
    {
        get
        {
            // The preview URL properties here and below all return the same fixed loopback
            // address.
            return "http://127.0.0.1:12345/";
        }
    }

    string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullAbsoluteUrl
    {
        get
        {
            return "http://127.0.0.1:12345/";
        }
    }

    string IPreviewOutputWebServerEnvironment.ApacheInternalPreviewBaseFullAbsoluteUrl
    {
        get
        {
            return "http://127.0.0.1:12345/";
        }
    }

    string IPreviewOutputWebServerEnvironment.ApacheExternalPreviewBaseFullAbsoluteUrl
    {
        get
        {
            return "http://127.0.0.1:12345/";
        }
    }

    string IPreviewOutputWebServerEnvironment.PreviewWebServerGetFileUrl
    {
        get
        {
            return "http://127.0.0.1:12345/";
        }
    }

    string IPreviewOutputWebServerEnvironment.PreviewWebServerInlineEditingBaseUrl
    {
        get
        {
            // Unlike the URLs above, this is a relative path, not an absolute address.
            return "/_inline-editing";
        }
    }

    bool IBackupEnvironment.ReloadWebProjectOnFolderPathChange
    {
        get
        {
            // Always reports false, and assigned values are ignored.
            return false;
        }
        set
        {
            // nop
        }
    }

    FolderStorageManager IBackupEnvironment.FolderStorageManager
    {
        get
        {
            // Reached through Current rather than this instance, using the
            // IGlobalFolderEnvironment implementation.
            return ((IGlobalFolderEnvironment)Current).FolderStorageManager;
        }
    }


    int ILicensingAppHostConnector.GetCurrentFeatureValue(FeatureTypes featureType)
    {
        // Every feature type reports the largest possible value.
        return Int32.MaxValue;
    }

    object ILicensingAppHostConnector.RestoreLicenseValue(string name)
    {
        // Storage is chosen per name by decideStorage; missing values fall back to null.
        return PersistanceHelper.RestoreValue(decideStorage(name), name, null);
    }

    void ILicensingAppHostConnector.StoreLicenseValue(string name, object value)
    {
        PersistanceHelper.SaveValue(decideStorage(name), name, value);
    }

    void ILicensingAppHostConnector.TerminateApplicationImmediately()
    {
        TerminateMe();
    }

    private IPersistentPairStorage decideStorage(string name)
    {
        // Case-insensitive substring test: "LicenseActivationKey" goes to user storage, while
        // "LicenseKey" goes to global storage.
        if (name.ContainsNoCase("activation"))
        {
            return UserPersistentStorage;
        }
        return GlobalPersistentStorage;
    }

    /// <summary>
    /// Keys use the dictionary's default comparer, so "Foo" and "foo" get separate entries even
    /// though both resolve to the same app setting.
    /// </summary>
    private readonly ConcurrentDictionary<string, AppCacheInfo> _appSettingsCache = new ConcurrentDictionary<string, AppCacheInfo>();

    private bool externalValueRetriever(string key, out object value)
    {
        string text;
        // Command-line settings win over app.config; a key present in neither yields false with a
        // null value.
        if (_commandLineClientSettingsController.GetValue(key, out text))
        {
            value = text;
            return true;
        }
        if (appConfigRetrieve(key, out text))
        {
            value = text;
            return true;
        }
        value = null;
        return false;
    }

    private bool appConfigRetrieve(string key, out string value)
    {
        if (key == null)
        {
            value = null;
            return false;
        }
        AppCacheInfo info;
        // Both hits and misses are cached, so each key reads the configuration at most once and
        // later changes to app settings are not seen.
        if (_appSettingsCache.TryGetValue(key, out info))
        {
            value = info.Value;
            return info.Has;
        }
        info = new AppCacheInfo();
        var allKeys = ConfigurationManager.AppSettings.AllKeys;
        // Matching is case-insensitive, and the first matching key in AllKeys supplies the value.
        if (allKeys.Any(k => k.EqualsNoCase(key)))
        {
            var toRetrieve = allKeys.FirstOrDefault(lk => lk.EqualsNoCase(key));
            if (!string.IsNullOrEmpty(toRetrieve))
            {
                info.Value = ConfigurationManager.AppSettings[toRetrieve];
                info.Has = true;
            }
            else
            {
                info.Value = null;
                info.Has = false;
            }
        }
        else
        {
            info.Value = null;
            info.Has = false;
        }
        if (_appSettingsCache != null)
        {
            try
            {
                _appSettingsCache[key] = info;
            }
            catch (NullReferenceException)
            {
            }
        }
        value = info.Value;
        return info.Has;
    }

    /// <summary>
    /// Has separates a setting that exists from one that is missing, so cached misses can be
    /// returned without another lookup.
    /// </summary>
    private sealed class AppCacheInfo
    {
        public string Value { get; set; }

        public bool Has { get; set; }
    }

    FetchedVersionNotice IFreewareVersionNoticeFetcher.Fetch()
    {
        Web_References.MiscHelper.FreewareVersionNotifyResult result = null;
        var ws = WebServiceManager.Current.MiscHelperWS;
        // The failure callback leaves result null, and the method then returns null rather than
        // throwing.
        WebServiceManager.GuardWebServiceCall(() =>
        {
            result = ws.GetFreewareVersionNotify(new Web_References.MiscHelper.FreewareVersionNotifyInformation());
        }, fail =>
        {
            result = null; // connection error, no fetch
        }, () =>
        {
        });
        if (result != null)
        {
            return new FetchedVersionNotice
            {
                AnchorTemplate = result.AnchorTemplate,
                AnchorTexts = result.AnchorTexts == null ? null : result.AnchorTexts.Select(m => new AnchorText
                {
                    Text = m.Text,
                    NoFollow = m.NoFollow,
                    Count = m.Count
                }).ToArray(),
                LinkDestinations = result.LinkDestinations == null ? null : result.LinkDestinations.Select(m => new LinkDestination
                {
                    Url = m.Url,
                    Count = m.Count
                }).ToArray()
            };
        }
        return null;
    }

    public void NotifyWantTerminate()
    {
        // IsExiting makes doHandleException stop after logging, and ForcedApplicationExit makes
        // the next CheckTerminate throw.
        IsExiting = true;
        ForcedApplicationExit = true;
    }
}
}
