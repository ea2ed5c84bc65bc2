namespace NorvoFen.Scheduler.Code.AppHost
{
    using System;
    using System.Data;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using EltaTor.Common;
    using EltaTor.Data.Caching;
    using EltaTor.Data.Common;
    using EltaTor.Logging;
    using ZetaLongPaths;
    using NorvoFen.CommonInterfaces;
    using NorvoFen.LicensingV12;
    using NorvoFen.RuntimeBase;
    using NorvoFen.RuntimeBase.AppHost;
    using NorvoFen.RuntimeBusinessLogic.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Gui;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts;

    /// <summary>
    /// The unique instance for the scheduler host.
    /// </summary>
    public sealed class SchedulerHost : RuntimeBusinessLogicHost, IMessageBoxProvider, IGuiServices, ILogTarget, ILogTargetSimple, IExceptionHandler
    {
        #region Public Properties
        /// <summary>
        /// Gets the main form handle.
        /// </summary>
        /// <value>The main form handle.</value>
        public override IntPtr MainFormHandle => IntPtr.Zero;

        /// <summary>
        /// Gets the unique host instance.
        /// </summary>
        /// <value>The unique host instance.</value>
        public static SchedulerHost Current { get; private set; }

        /// <summary>
        /// Gets the datacache manager.
        /// </summary>
        /// <value>The datacache manager.</value>
        public override DataCacheManager SqlCacheManager => _sqlCacheManager;

        /// <summary>
        /// Gets the layout manager.
        /// </summary>
        /// <value>The layout manager.</value>
        public override LayoutManager LayoutManager
        {
            get
            {
                if (_layoutManager == null)
                {
                    _layoutManager = new LayoutManager(this);
                    _layoutManager.ResolveEditorType += layoutManager_ResolveEditorType;
                }

                return _layoutManager;
            }
        }

        private static string applicationBaseName => ZlpPathHelper.GetFileNameWithoutExtension(RuntimeBaseHost.EntryAssemblyLocation);

        /// <summary>
        /// Gets or sets a value indicating whether all processing should be paused because user pressed the pause button.
        /// </summary>
        /// <value><c>true</c> if all processing should be paused because user pressed the pause button; otherwise, <c>false</c>.</value>
        public override bool PauseAllIdleProcessing { get; set; }

        /// <summary>
        /// Gets the preview Web server base URL.
        /// </summary>
        /// <value>The preview web server base URL.</value>
        public override string PreviewWebServerBaseUrl => "http://127.0.0.1:12345/edit";

        /// <summary>
        /// Gets the preview web server get file URL.
        /// </summary>
        /// <value>The preview web server get file URL.</value>
        public override string PreviewWebServerGetFileUrl => "http://127.0.0.1:12345/_getlocalfile";

        /// <summary>
        /// Gets the output preview web server bas URL.
        /// </summary>
        /// <value>The output preview Web server base URL.</value>
        public override string OutputPreviewWebServerBaseUrl => "http://127.0.0.1:12345/preview";

        /// <summary>
        /// Gets the preview web server inline editing base URL.
        /// </summary>
        /// <value>The preview web server inline editing base URL.</value>
        public override string PreviewWebServerInlineEditingBaseUrl => "/_inline-editing";
        #endregion

        #region Interface Implementations
        /// <summary>
        /// Shows an exception using the exception handler.
        /// </summary>
        /// <param name="exception">Must be a not null exception to show.</param>
        void IExceptionHandler.ShowException(Exception exception)
        {
            LogCentral.Current.LogError(exception);
        }

        IExceptionHandler IGuiServices.ExceptionHandler => this;

        /// <summary>
        /// Called after each step that was done in a core module.
        /// </summary>
        void IGuiServices.CheckAsyncStopProcessing()
        {
        }

        /// <summary>
        /// Logging target method.
        /// </summary>
        /// <param name="text">Info log text.</param>
        public void Log(string text)
        {
            LogCentral.Current.LogInfo(text);
        }

        /// <summary>
        /// Logging target method.
        /// </summary>
        /// <param name="text">Warning log text.</param>
        public void LogWarning(string text)
        {
            LogCentral.Current.LogWarn(text);
        }

        /// <summary>
        /// Logging target method.
        /// </summary>
        /// <param name="text">Error log text.</param>
        public void LogError(string text)
        {
            LogCentral.Current.LogError(text);
        }
        #endregion

        #region ILogTarget Members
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

        void ILogTarget.WriteLogToFile()
        {
        }

        bool ILogTarget.AutoBreak
        {
            set
            {
            }
        }

        /// <summary>
        /// Answers a message box request without showing it, using the first button as default.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return CalculateMessageBoxDialogResult(buttons, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Answers a message box request without showing it, using the given default button.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return CalculateMessageBoxDialogResult(buttons, defaultButton);
        }

        #endregion

        #region Main Method
        /// <summary>
        /// That is the main methods of that tool.
        /// </summary>
        /// <returns>Returns the result value.</returns>
        [STAThread]
        private static int Main()
        {
            var noOptimize = new ForceLoad();

            LogCentral.FindConfigurationFilePath += logCentralFindConfigurationFilePath;

            Current = new SchedulerHost();
            Current.process();

            return Environment.ExitCode;
        }

        private static string logCentralFindConfigurationFilePath(object sender)
        {
            return new ZlpFileInfo(ZlpPathHelper.Combine(Current.MiscSettingsFolderPath.FullName, applicationBaseName + ".logging.config")).FullName;
        }
        #endregion

        #region RuntimeBaseHost Override Members
        /// <summary>
        /// Hides the splash screen. Use to free the splash picture resource.
        /// </summary>
        public override void HideSplash()
        {
        }

        /// <summary>
        /// Notifies the host about a specific exception.
        /// </summary>
        /// <param name="x">The exception to notify.</param>
        /// <param name="hint">The parent window.</param>
        public override void NotifyAboutException(Exception x, IWin32Window hint)
        {
            doHandleException(x);
        }

        /// <summary>
        /// Executes the specified URL using ShellExecute.
        /// </summary>
        /// <param name="url">The url to execute, simple string.</param>
        public override void ShellExecute(string url)
        {
            throw new NotImplementedException("ShellExecute is unavailable in the Scheduler Host.");
        }

        /// <summary>
        /// Executes special macros for models.
        /// </summary>
        /// <param name="url">The input string.</param>
        /// <returns>The processed output string.</returns>
        public override string HighLevelExpandParameters(string url)
        {
            return ExpandCommonUrlParameters(url);
        }
        #endregion

        #region Event Handling
        private static void layoutManager_ResolveEditorType(object sender, ResolveEditorTypeEventArgs e)
        {
            e.Type = typeof(string);
            e.EditorType = null;
            e.TypeConverter = null;
        }
        #endregion

        #region Control Creator Overrides
        /// <summary>
        /// Initializes the application instance.
        /// </summary>
        protected override void InitializeInstance()
        {
            base.InitializeInstance();

            IsNonblockingGui = true;

            ClearSqlCacheManager();

            _dataUpdaterInfo = new AdoNetUpdaterInformation(RuntimeBaseConfiguration.SqlContinueUpdateOnError);

            _dataUpdaterInfo.UpdateErrorOccurred += (sender, args) =>
            {
                LogCentral.Current.LogError(string.Format("UpdateError occurred: {0} errors. Error texts follow.", args.Errors.Length));

                int index = 0;
                foreach (string text in args.Errors)
                {
                    LogCentral.Current.LogError(string.Format("UpdateError {0}/{1}: {2}.", index + 1, args.Errors.Length, text));

                    index++;
                }
            };

            _dataUpdaterInfo.RowUpdatingErrorOccurs += (sender, args) =>
            {
                LogCentral.Current.LogError(string.Format("RowUpdatingErrorOccurs occurred. Update status is '{0}'.", args.UpdateStatus));

                if (RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedChangeStatus)
                {
                    var newUpdateStatus = RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                    LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", newUpdateStatus));
                    args.UpdateStatus = newUpdateStatus;
                }
            };

            _dataUpdaterInfo.RowUpdatedErrorOccurred += (sender, args) =>
            {
                LogCentral.Current.LogError(string.Format("RowUpdatedZeroRecordsAffected occurred. Update status is '{0}'.", args.UpdateStatus));

                if (RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedChangeStatus)
                {
                    var newUpdateStatus = RuntimeBaseConfiguration.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                    LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", newUpdateStatus));
                    args.UpdateStatus = newUpdateStatus;
                }
            };

            SqlCacheManager.StartScavenge();
        }

        /// <summary>
        /// Shows the PDF manual.
        /// </summary>
        public override void ShowPdfManual()
        {
        }

        /// <summary>
        /// Gets the web proxy for server connections.
        /// </summary>
        /// <returns>The web proxy result.</returns>
        public override IWebProxy GetProxy()
        {
            return WebRequest.GetSystemWebProxy();
        }

        /// <summary>
        /// Clears the SQL cache manager. All cached items will be lost.
        /// </summary>
        public override void ClearSqlCacheManager()
        {
            _sqlCacheManager = new DataCacheManager();
            _sqlCacheManager.Initialize(new DataCacheManagerConfiguration());
        }

        /// <summary>
        /// Clears the application cache manager. All cached items will be lost.
        /// </summary>
        public override void ClearAppCacheManager()
        {
        }

        /// <summary>
        /// Expands the URL process with macros.
        /// </summary>
        /// <param name="url">The URL to process.</param>
        /// <returns>The processed URL.</returns>
        public override string ExpandCommonUrlParameters(string url)
        {
            return LogCentral.ExpandFilePathMacros(url);
        }
        #endregion

        #region Private Fields
        private AdoNetUpdaterInformation _dataUpdaterInfo;
        private LayoutManager _layoutManager;
        private DataCacheManager _sqlCacheManager;
        #endregion

        #region Methods
        private void process()
        {
            Application.ThreadException += applicationThreadException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += currentDomainUnhandledException;

            try
            {
                InitializeInstance();

                Thread.CurrentThread.Name = RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle + " scheduler thread";

                logCopyright();

                var runner = new App.Runner();
                runner.Run();

                ExitInstance();
            }
            catch (Exception ex)
            {
                doHandleException(ex);
                Environment.ExitCode = 1;
            }
        }

        private static void logCopyright()
        {
            Console.WriteLine("NorvoFen Scheduler. www.vendor-site.example");
            Console.WriteLine();
            Console.WriteLine("See reference manual for parameters.");
            Console.WriteLine("Use \"producer-scheduler.exe.config\" for configuring logging.");
            Console.WriteLine();
            Console.WriteLine("Quick usage example to start continous watch mode: ");
            Console.WriteLine("    producer-scheduler.exe");
            Console.WriteLine("        -cont=true");
            Console.WriteLine("        -ignore=\".png;.pdf;\\temp\\\"");
            Console.WriteLine("        \"c:\\myproject\\myproject.zpweb\"");
            Console.WriteLine();
            Console.WriteLine("    Write in one line. The -ignore parameter is optional.");
            Console.WriteLine("    Pass the web project file path as the last parameter.");
            Console.WriteLine();
        }

        private static void doHandleException(Exception e)
        {
            if (e is LicensingException)
            {
                LogCentral.Current.LogInfo("Ignoring licensing exception.", e);
            }
            else if (e is OperationCanceledException)
            {
                throw e;
            }
            else if (e is DBConcurrencyException)
            {
                LogCentral.Current.LogWarn("DBConcurrencyException occurred.", e);
            }
            else
            {
                Console.WriteLine("Exception occurred:");
                Console.WriteLine(e.Message);

                LogCentral.Current.LogError("Exception occurred during exception handling.", e);
            }
        }
        #endregion

        #region Event Handlers for Exception Handling
        private static void currentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            doHandleException(e.ExceptionObject as Exception);
        }

        private static void applicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            doHandleException(e.Exception);
        }
        #endregion

        #region Static Methods
        private static DialogResult CalculateMessageBoxDialogResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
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
        #endregion
    }
}
