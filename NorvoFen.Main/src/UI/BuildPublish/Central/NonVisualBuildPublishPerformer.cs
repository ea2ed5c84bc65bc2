/*
 * Runs a build, a publish, or a build followed by a publish without a window of its own, and
 * reports progress, log lines and the outcome to an INonVisualBuildPublishPerformerHost. One of
 * the Initialize overloads supplies the parameters; Run then waits for the main thread pool to
 * become idle and steps a stage machine from Inital through Preparing, Building and Publishing to
 * Finished. Each worker stage starts through a fresh AsyncRenderGuiBinder, and its completion
 * callback re-enters handleAfterProcessing to advance. The instance is the global GuiAbstractor
 * services and log target from construction until the run ends or Dispose, and during a run it
 * also listens to MainHost exceptions. The error and warning counts decide the final BuildResult
 * and which host notification is sent.
 */
using System;
using System.Threading;
using System.ComponentModel;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.Main.UI.BuildPublish.Common;

namespace NorvoFen.Main.UI.BuildPublish.Central
{
    /// <summary>
    /// Serves as the render GUI, progress and log target, exception handler, GUI services and
    /// publish-event sink for the engines it starts, and forwards log and progress output to the
    /// host.
    /// </summary>
    public class NonVisualBuildPublishPerformer : IRenderGui, IDisposable, IProgressLogTarget, ILogTarget,
        ILogTargetSimple, IExceptionHandler, IGuiServices, IPublishEvents
    {
        #region Feldvariablen

        /// <summary>
        /// Receives every progress, log and notification call; it is set once in the constructor.
        /// </summary>
        private readonly INonVisualBuildPublishPerformerHost _host;

        /// <summary>
        /// Optional work for the Preparing stage; when it is null that stage starts no worker and
        /// is simply passed over.
        /// </summary>
        private SimpleBuildPublishAction _thingsToExecuteBeforeProcessing;
        /// <summary>
        /// Replaced with a new binder on each step of processCore, so it belongs to the stage
        /// started last; CancelProcessing cancels through it.
        /// </summary>
        private AsyncRenderGuiBinder _async;

        private BuildParameterInfo _buildParameters;
        /// <summary>
        /// Page position and total set through IRenderGui; their difference is the remaining count
        /// shown in the progress text.
        /// </summary>
        private int _currentElementIndex;
        private int _elementCount;
        private int _errorCount;
        private bool _isRunning;
        private IProgressLogTargetUser _logTargetUser;
        private string _progressText;
        private PublishEngineManager _publishEngine;
        private PublishParameterInfo _publishParameters;
        private RenderEngine _renderEngine;
        private BuildResult _result;
        /// <summary>
        /// Cancel flag held as a long so it can be read and written with Interlocked; 0 means no
        /// request.
        /// </summary>
        private long _wantCancel;
        private int _warningCount;

        /// <summary>
        /// When true, the remaining page count is appended to the progress text; a negative page
        /// count or SetCompleteProgressText clears it.
        /// </summary>
        private bool _isPartitialProgressText = true;

        #endregion

        #region Initialisierung

        /// <summary>
        /// Starts in the Inital stage and registers itself at once as the global GuiAbstractor
        /// services and log target; freeResources or Dispose clear these again.
        /// </summary>
        public NonVisualBuildPublishPerformer(INonVisualBuildPublishPerformerHost host)
        {
            this._host = host;

            currentStage = BuildPublishStage.Inital;

            GuiAbstractor.Current.Services = this;
            GuiAbstractor.Current.LogTarget = this;
        }

        #endregion

        #region Zustandsermittlung und Erzwingen

        public bool IsRunning => _isRunning;

        public bool CanClose => !_isRunning;

        /// <summary>
        /// Stopping is offered only while running, when the parameters allow the user to cancel,
        /// and not during Preparing. Short-circuiting means BuildOrPublishParameters is only read
        /// while running, after Run has checked that parameters exist.
        /// </summary>
        public bool CanStop
            => _isRunning && BuildOrPublishParameters.UserCanCancel && currentStage != BuildPublishStage.Preparing;

        public BuildResult Result => _result;

        private bool hasAnyWarnings => _warningCount > 0;

        private bool hasAnyErrors => _errorCount > 0;

        public bool HasErrorsOrWarnings => hasAnyErrors || hasAnyWarnings;

        #endregion

        #region Private Helfer

        /// <summary>
        /// Subscribed at the start of process and removed in handleAfterProcessing, so MainHost
        /// exceptions end a run only while it is in progress.
        /// </summary>
        private void connectExceptionSink()
        {
            MainHost.Current.ExceptionOccurred +=
                currentExceptionOccurred;
        }

        private void disconnectExceptionSink()
        {
            MainHost.Current.ExceptionOccurred -=
                currentExceptionOccurred;
        }

        /// <summary>
        /// Resets the counters, marks the run as started and enters the stage loop. On a fresh
        /// instance the stage is Inital and its successor is Preparing, so hasNextStage is true and
        /// the host is told the run started.
        /// </summary>
        private void process()
        {
            connectExceptionSink();

            _errorCount = 0;
            _warningCount = 0;
            isRunning = true;

            try
            {
                if (hasNextStage)
                {
                    _host.NotifyStarted();

                    processCore();
                }
            }
            catch (Exception ex)
            {
                // Any exception while notifying or starting forces the Finished stage so
                // handleAfterProcessing cannot advance, then reports it as a failed completion.
                hasNextStage = false;
                handleAfterProcessing(new AsyncCompletedEventArgs(ex, false, null));
            }
        }

        /// <summary>
        /// Common completion point. It is called with null when the stage loop ran out of stages,
        /// with worker completion args after each async stage, and with synthetic args wrapping an
        /// exception. A clean result with a further stage advances and re-enters processCore;
        /// otherwise it computes the BuildResult, notifies the host, unhooks the exception sink and
        /// clears the global registrations.
        /// </summary>
        private void handleAfterProcessing(AsyncCompletedEventArgs e)
        {
            bool hasErrors;

            if (e != null && e.Error != null)
            {
                _errorCount++;
                hasErrors = true;
                isRunning = false;

                LogCentral.Current.LogError("Error during rendering/publishing.", e.Error);
            }
            else if (e != null && e.Cancelled)
            {
                // A cancelled worker counts as an error, so it always takes the error branch below
                // and ends with NotifyUserCancelled.
                _errorCount++;
                hasErrors = true;
                isRunning = false;
            }
            else
            {
                hasErrors = false;
            }

            // Example: after Building finishes in BuildAndPublish mode, currentStage becomes
            // FinishedBuilding and processCore steps on to Publishing.
            if (!hasErrors && hasNextStage)
            {
                currentStage = nextStage;
                processCore();
                return;
            }

            isRunning = false;

            // Starts as Success and is replaced below only when errors exist, or warnings that are
            // treated as errors.
            _result = BuildResult.Success;

            // && binds tighter than ||, so this is true when either parameter set that is present
            // asks for warnings to be treated as errors.
            bool wantStopForErrorsWarnings =
                BuildParameters != null && BuildParameters.TreatWarningsAsErrors
                ||
                PublishParameters != null && PublishParameters.TreatWarningsAsErrors;

            // Forces the progress bar to full, value 1 in the range 0 to 1, before the outcome is
            // reported.
            if (hasAnyErrors || (hasAnyWarnings && wantStopForErrorsWarnings))
            {
                _host.ProgressText = string.Empty;
                _host.ProgressMinimum = 0;
                _host.ProgressMaximum = 1;
                _host.ProgressValue = 1;

                if (hasAnyWarnings && hasAnyErrors)
                {
                    _host.ProgressText = Resources.NonVisualBuildPublishPerformer_handleAfterProcessing_Warnings_and_errors_occurred;
                    _result = BuildResult.WarningsAndErrors;
                }
                else if (!hasAnyWarnings && hasAnyErrors)
                {
                    _host.ProgressText = Resources.NonVisualBuildPublishPerformer_handleAfterProcessing_Errors_occurred;
                    _result = BuildResult.Errors;
                }
                else if (hasAnyWarnings && !hasAnyErrors)
                {
                    // Warnings without errors reach this branch only because TreatWarningsAsErrors
                    // is set.
                    _host.ProgressText = Resources.NonVisualBuildPublishPerformer_handleAfterProcessing_Warnings_occurred;
                    _result = BuildResult.Warnings;
                }

                _host.Log(string.Empty);
                _host.Log(string.Format(Resources.Str_UIHelper_ErrorsWarnings, ErrorCount, WarningCount));

                // _errorCount only grows when e carries an error or a cancel, so a null e here
                // means only warnings treated as errors stopped the run.
                if (e == null)
                    _host.NotifySuccessfullyFinished(false);
                else if (e.Cancelled)
                    _host.NotifyUserCancelled();
                else
                    _host.NotifyError(e.Error);
            }
            else if (_logTargetUser != null && _logTargetUser.KeepOutputWindowOpenAtEnd)
            {
                // Success while the log user asks to keep the output open is reported with false,
                // the same argument as after errors above.
                _host.NotifySuccessfullyFinished(false);
            }
            else
            {
                // Plain success; NotifySuccessfullyFinished receives true only on this path.
                if (e == null)
                    _host.NotifySuccessfullyFinished(true);
                else if (e.Cancelled)
                    _host.NotifyUserCancelled();
                else
                    _host.NotifySuccessfullyFinished(true);
            }

            // The sink is removed only here, so every path that ends a run must pass through
            // handleAfterProcessing.
            disconnectExceptionSink();

            freeResources();
        }

        /// <summary>
        /// Static and shared with Dispose; it clears the global registrations made in the
        /// constructor, whichever instance made them.
        /// </summary>
        private static void freeResources()
        {
            GuiAbstractor.Current.LogTarget = null;
            GuiAbstractor.Current.Services = null;
        }

        #endregion

        #region Process

        /// <summary>
        /// Runs the stages that need no worker synchronously and returns as soon as one starts
        /// asynchronously; that stage's completion callback continues through
        /// handleAfterProcessing. Stages without a case, and Preparing without an action, simply
        /// advance. Example for BuildOnly with no preparing action, starting at Inital: Inital to
        /// Preparing to Building, which starts the render worker and returns.
        /// </summary>
        private void processCore()
        {
            try
            {
                while (hasNextStage)
                {
                    // A new binder is made for each loop step and configured with this object in
                    // all four roles, so _async always belongs to the stage being started.
                    _async = new AsyncRenderGuiBinder();
                    _async.Configure(this, this, this, this);

                    switch (currentStage)
                    {
                        case BuildPublishStage.Preparing:
                            if (_thingsToExecuteBeforeProcessing != null)
                            {
                                _async.Process(doWorkPrepare, runWorkerCompletedPrepare);
                                return;
                            }
                            break;

                        case BuildPublishStage.Building:
                            // The engine receives the binder, not this object, for its two
                            // GUI-side arguments.
                            _renderEngine = new RenderEngine(MainHost.Current, MainHost.Current.WebProject, _async, _async);
                            _async.Process(doWorkBuild, runWorkerCompletedBuild);
                            return;

                        case BuildPublishStage.Publishing:
                            if (_publishParameters != null)
                            {
                                // CompleteReRender configures a full publish; any other dirty mode
                                // configures a republish.
                                if (_publishParameters.DirtyMode == BuildPublishDirtyMode.CompleteReRender)
                                    _publishParameters.AutoConfigureForPublish(ListFillMode.FromNone);
                                else
                                    _publishParameters.AutoConfigureForRepublish(ListFillMode.FromNone);
                            }

                            // The publish-events argument is the binder cast to IPublishEvents,
                            // not this object.
                            _publishEngine = new PublishEngineManager(MainHost.Current, MainHost.Current.WebProject, _async, (IPublishEvents)_async);
                            _async.Process(doWorkPublish, runWorkerCompletedPublish);
                            return;
                    }

                    // Reached only for stages that started nothing; the loop condition then checks
                    // whether another stage remains.
                    currentStage = nextStage;
                }
            }
            catch (Exception ex)
            {
                hasNextStage = false;
                handleAfterProcessing(new AsyncCompletedEventArgs(ex, false, null));
                return;
            }

            // The loop ran out of stages without starting a worker, and this counts as a clean
            // finish.
            handleAfterProcessing(null);
        }

        /// <summary>
        /// Worker body of Preparing: it reports the preparing message through the binder and then
        /// runs the action. The finally logs the end even if the action throws.
        /// </summary>
        private void doWorkPrepare(object sender, DoWorkEventArgs e)
        {
            LogCentral.Current.LogInfo("Starting background worker doWorkPrepare method.");

            try
            {
                ((IProgressLogTarget)_async).SetProgressText(Resources.SR_SimpleBuildPublishForm_CheckAndExecuteThingsBeforeProcessing_PreparingOperationsPleaseWait);
                ((ILogTargetSimple)_async).Log(Resources.
                    SR_SimpleBuildPublishForm_CheckAndExecuteThingsBeforeProcessing_PreparingOperationsPleaseWait);
                _thingsToExecuteBeforeProcessing();
            }
            finally
            {
                LogCentral.Current.LogInfo("Finished background worker doWorkPrepare method.");
            }
        }

        /// <summary>
        /// Like the build and publish callbacks, this passes the worker result straight to
        /// handleAfterProcessing, which decides whether to continue.
        /// </summary>
        private void runWorkerCompletedPrepare(object sender, RunWorkerCompletedEventArgs e)
        {
            handleAfterProcessing(e);
        }

        private void doWorkBuild(object sender, DoWorkEventArgs e)
        {
            LogCentral.Current.LogInfo("Starting background worker doWorkBuild method.");

            try
            {
                // _renderEngine was created in processCore just before this worker was started.
                _renderEngine.Process(_buildParameters);
            }
            finally
            {
                LogCentral.Current.LogInfo("Finished background worker doWorkBuild method.");
            }
        }

        private void runWorkerCompletedBuild(object sender, RunWorkerCompletedEventArgs e)
        {
            handleAfterProcessing(e);
        }

        private void doWorkPublish(object sender, DoWorkEventArgs e)
        {
            LogCentral.Current.LogInfo("Starting background worker doWorkPublish method.");

            try
            {
                // Uses the parameters that were auto-configured in the Publishing case of
                // processCore.
                _publishEngine.Process(_publishParameters);
            }
            finally
            {
                LogCentral.Current.LogInfo("Finished background worker doWorkPublish method.");
            }
        }

        private void runWorkerCompletedPublish(object sender, RunWorkerCompletedEventArgs e)
        {
            handleAfterProcessing(e);
        }

        #endregion

        #region Stufenverwaltung

        /// <summary>
        /// Derived from which parameter sets are present: build only, publish only or both. It
        /// throws when neither is set.
        /// </summary>
        public BuildPublishMode BuildPublishMode
        {
            get
            {
                if (_buildParameters != null && _publishParameters == null)
                    return BuildPublishMode.BuildOnly;
                if (_buildParameters == null && _publishParameters != null)
                    return BuildPublishMode.PublishOnly;
                if (_buildParameters != null && _publishParameters != null)
                    return BuildPublishMode.BuildAndPublish;

                throw new InvalidOperationException("BuildPublishMode not detectable/undefined.");
            }
        }

        /// <summary>
        /// Write-only; readers use IsRunning.
        /// </summary>
        private bool isRunning
        {
            set { _isRunning = value; }
        }

        private BuildPublishStage currentStage { get; set; }

        /// <summary>
        /// Gives the successor of currentStage without changing it. Preparing goes to Building
        /// unless only publishing; FinishedBuilding goes to Publishing only in BuildAndPublish;
        /// Finished maps to itself, which is what makes hasNextStage false.
        /// </summary>
        private BuildPublishStage nextStage
        {
            get
            {
                switch (currentStage)
                {
                    case BuildPublishStage.Inital:
                        return BuildPublishStage.Preparing;

                    case BuildPublishStage.Preparing:
                        switch (BuildPublishMode)
                        {
                            case BuildPublishMode.BuildOnly:
                            case BuildPublishMode.BuildAndPublish:
                                return BuildPublishStage.Building;

                            case BuildPublishMode.PublishOnly:
                                return BuildPublishStage.Publishing;

                            default:
                                throw new InvalidOperationException(
                                    $"Unexpected build/publish mode '{BuildPublishMode}'.");
                        }

                    case BuildPublishStage.Building:
                        return BuildPublishStage.FinishedBuilding;

                    case BuildPublishStage.FinishedBuilding:
                        switch (BuildPublishMode)
                        {
                            case BuildPublishMode.BuildOnly:
                                return BuildPublishStage.Finished;

                            case BuildPublishMode.BuildAndPublish:
                                return BuildPublishStage.Publishing;

                            // PublishOnly never reaches FinishedBuilding, because Preparing sends
                            // it straight to Publishing.
                            default:
                                throw new InvalidOperationException(
                                    $"Unexpected build/publish mode '{BuildPublishMode}'.");
                        }

                    case BuildPublishStage.Publishing:
                        return BuildPublishStage.FinishedPublishing;

                    case BuildPublishStage.FinishedPublishing:
                        return BuildPublishStage.Finished;

                    case BuildPublishStage.Finished:
                        return BuildPublishStage.Finished;

                    default:
                        throw new InvalidOperationException($"Unexpected build/publish stage '{currentStage}'.");
                }
            }
        }

        /// <summary>
        /// Reading tests whether the next stage is still before Finished. Writing is allowed only
        /// with false and jumps currentStage to Finished so no further stage runs; setting true
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private bool hasNextStage
        {
            get { return nextStage != BuildPublishStage.Finished; }
            set
            {
                if (value)
                    throw new ArgumentOutOfRangeException(nameof(value));

                currentStage = BuildPublishStage.Finished;
            }
        }

        #endregion

        #region IRenderGui Members

        /// <summary>
        /// Resets the page position for a new total. A negative count switches to whole-text mode,
        /// and the flag stays cleared until SetProgressText sets it again.
        /// </summary>
        int IRenderGui.PageCount
        {
            set
            {
                _elementCount = value;
                _currentElementIndex = 0;
                if (value < 0)
                    _isPartitialProgressText = false;
                updateProgressTextInfo();
            }
        }

        /// <summary>
        /// Without a progress text the host text is cleared and the position does not advance.
        /// Otherwise the value is clamped into the host's range; for example, minimum 0, maximum 10
        /// and index 12 give 10.
        /// </summary>
        void IRenderGui.IncPage()
        {
            if (string.IsNullOrEmpty(_progressText))
            {
                _host.ProgressText = string.Empty;
                return;
            }

            _currentElementIndex++;
            _host.ProgressValue = Math.Min(_host.ProgressMaximum, Math.Max(_host.ProgressMinimum,
                                                                     _currentElementIndex));
            updateProgressTextInfo();
        }

        /// <summary>
        /// In partial mode the remaining page count, floored at 0, is appended. Example: text
        /// "Rendering", 10 pages and index 3 give "Rendering 7"; with no text the result is just
        /// "7".
        /// </summary>
        private void updateProgressTextInfo()
        {
            if (_isPartitialProgressText)
            {
                int remainingPages = Math.Max(_elementCount - _currentElementIndex, 0);

                if (string.IsNullOrEmpty(_progressText))
                {
                    _host.ProgressText = $"{remainingPages}";
                    return;
                }

                _host.ProgressText = string.Format("{0} {1}", _progressText, remainingPages);
                return;
            }

            _host.ProgressText = _progressText;
        }

        #endregion

        #region IProgressLogTarget Members

        void IProgressLogTarget.CheckAsyncStopProcessing()
        {
        }

        /// <summary>
        /// Switches to partial mode so the remaining count is appended, and stores the text
        /// trimmed.
        /// </summary>
        void IProgressLogTarget.SetProgressText(string text)
        {
            _isPartitialProgressText = true;
            _progressText = text.Trim();
            updateProgressTextInfo();
        }

        /// <summary>
        /// Whole-text mode: the stored text is shown without a count.
        /// </summary>
        void IProgressLogTarget.SetCompleteProgressText(string text)
        {
            _isPartitialProgressText = false;
            _progressText = text.Trim();
            updateProgressTextInfo();
        }

        IProgressLogTargetUser IProgressLogTarget.User
        {
            get => _logTargetUser;
            set => _logTargetUser = value;
        }

        /// <summary>
        /// Goes to the same host method as ILogTargetSimple.LogWarning.
        /// </summary>
        public void AlertWarning(string text)
        {
            _host.LogWarning(text);
        }

        #endregion

        #region ILogTargetSimple Members

        /// <summary>
        /// This and the log methods below pass their text, with or without a level, to the matching
        /// host method.
        /// </summary>
        void ILogTargetSimple.Log(string text)
        {
            _host.Log(text);
        }

        #endregion

        #region ILogTarget Members

        void ILogTarget.Log(LogLevel level, string text)
        {
            _host.Log(level, text);
        }

        void ILogTargetSimple.LogError(string text)
        {
            _host.LogError(text);
        }

        void ILogTarget.LogError(LogLevel level, string text)
        {
            _host.LogError(level, text);
        }

        void ILogTargetSimple.LogWarning(string text)
        {
            _host.LogWarning(text);
        }

        void ILogTarget.LogWarning(LogLevel level, string text)
        {
            _host.LogWarning(level, text);
        }

        void ILogTarget.WriteLogToFile()
        {
            _host.WriteLogToFile();
        }

        /// <summary>
        /// Write-only; the value goes straight to the host's WantLogAutoBreak.
        /// </summary>
        bool ILogTarget.AutoBreak
        {
            set { _host.WantLogAutoBreak = value; }
        }

        #endregion

        #region IExceptionHandler Members

        /// <summary>
        /// Exceptions reported through the GUI services end the run the same way as MainHost
        /// exceptions.
        /// </summary>
        void IExceptionHandler.ShowException(Exception exception)
        {
            currentExceptionOccurred(this, new ExceptionOccurredEventArgs(exception));
        }

        #endregion

        #region IGuiServices Members

        /// <summary>
        /// The GUI services hand out this object as their exception handler, so the ShowException
        /// above is the one reached.
        /// </summary>
        IExceptionHandler IGuiServices.ExceptionHandler => this;

        public IMessageBoxProvider MessageBoxProvider => MainHost.Current;

        void IGuiServices.CheckAsyncStopProcessing()
        {
        }

        #endregion

        #region IPublishEvents Members

        /// <summary>
        /// Both publish events only ask the host to refresh its UI; the event arguments are not
        /// used.
        /// </summary>
        void IPublishEvents.OnPublishing(PublishingEventArgs args)
        {
            _host.PerformUpdateUI(null);
        }

        void IPublishEvents.OnPublished(PublishedEventArgs args)
        {
            _host.PerformUpdateUI(null);
        }

        #endregion

        #region öffentliche Eigenschaften

        public BuildParameterInfo BuildParameters => _buildParameters;

        public PublishParameterInfo PublishParameters => _publishParameters;

        /// <summary>
        /// Prefers the build parameters when both sets exist, so in BuildAndPublish mode
        /// UserCanCancel is read from the build parameters. It throws a plain Exception when
        /// neither is set.
        /// </summary>
        public IBuildPublishParameterInfo BuildOrPublishParameters
        {
            get
            {
                IBuildPublishParameterInfo buildOrPublishParameters = _buildParameters;
                IBuildPublishParameterInfo publishParameters = PublishParameters;
                if (buildOrPublishParameters == null && publishParameters == null)
                    throw new Exception("Please assign the BuildParameters or the PublishParameters before showing the form.");

                return buildOrPublishParameters ?? publishParameters;
            }
        }

        public int ErrorCount => _errorCount;

        public int WarningCount => _warningCount;

        #endregion

        #region Helpers

        /// <summary>
        /// Interlocked makes the read and the write atomic, so CancelProcessing can set the flag
        /// from another thread while Run's wait loop reads it.
        /// </summary>
        private bool wantCancel
        {
            get { return Interlocked.Read(ref _wantCancel) != 0; }
            set { Interlocked.Exchange(ref _wantCancel, value ? 1 : 0); }
        }

        /// <summary>
        /// Marks the exception as handled so no other handler receives it, forces Finished and ends
        /// the run as failed; handleAfterProcessing then unsubscribes this handler.
        /// </summary>
        private void currentExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
        {
            _host.ProgressText = Resources.Str_UIBuildPublish_AnErrorOccured;
            args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.DontRouteAnymoreToOtherHandlers;

            hasNextStage = false;
            handleAfterProcessing(new AsyncCompletedEventArgs(args.Exception, false, null));
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Sets the flag that Run's wait loop checks, then cancels the current stage's binder, if
        /// one has been created, passing waitTime to it.
        /// </summary>
        public void CancelProcessing(TimeSpan waitTime)
        {
            wantCancel = true;

            if (_async != null)
                _async.Cancel(waitTime);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only clears the global GuiAbstractor registrations; it does not cancel a stage that is
        /// running.
        /// </summary>
        void IDisposable.Dispose()
        {
            freeResources();
        }

        #endregion

        #region Initialisierung

        /// <summary>
        /// The overloads can be combined before Run. This one sets the preparing action, the others
        /// set build or publish parameters, and which parameters are non-null decides
        /// BuildPublishMode.
        /// </summary>
        public void Initialize(SimpleBuildPublishAction thingsToExecuteBeforeProcessing)
        {
            _thingsToExecuteBeforeProcessing = thingsToExecuteBeforeProcessing;
        }

        public void Initialize(BuildParameterInfo buildParameters, PublishParameterInfo publishParameters)
        {
            _buildParameters = buildParameters;
            _publishParameters = publishParameters;
        }

        /// <summary>
        /// Leaves any publish parameters set earlier unchanged, so calling both single overloads
        /// gives BuildAndPublish.
        /// </summary>
        public void Initialize(BuildParameterInfo buildParameters)
        {
            _buildParameters = buildParameters;
        }

        public void Initialize(PublishParameterInfo publishParameters)
        {
            _publishParameters = publishParameters;
        }

        #endregion

        #region Run

        /// <summary>
        /// Synchronous entry point: it requires parameters, waits for background work in the main
        /// thread pool to finish, and then either reports a cancel or starts process.
        /// </summary>
        public void Run()
        {
            if (_buildParameters == null && _publishParameters == null)
                throw new Exception("Please assign the BuildParameters or the PublishParameters before showing the form.");

            bool userRequestedQuitWaitingForIBackgroundProcessingToComplete = false;

            // vor dem Prozess auf den Hintergrundprozess warten
            if (!MainHost.Current.ThreadPoolManager.IsIdle)
            {
                // wenn es noch einen anderen Hintergrundprozess gibt, auf dessen Fertigstellung warten und abbrechen
                // wenn es nichts mehr anzubrechen gibt.
                _host.ProgressText = Resources.Str_BuildPublish_WaitungForBackgroundProcessingToFinish;
                _host.Log(Resources.Str_BuildPublish_WaitungForBackgroundProcessingToFinish);
                // Allows up to five one-second waits. The break test reduces to this: stop early
                // only if the user may cancel and a cancel was requested, and stop in any case
                // once waitSecs reaches 0. Example: with no cancel, failed waits leave waitSecs at
                // 4, 3, 2, 1 and 0, and the fifth ends the loop.
                int waitSecs = 5;
                while (!MainHost.Current.ThreadPoolManager.WaitForIdle(TimeSpan.FromSeconds(1)))
                {
                    waitSecs--;
                    if ((BuildOrPublishParameters.UserCanCancel || waitSecs <= 0) && (wantCancel || waitSecs <= 0))
                    {
                        userRequestedQuitWaitingForIBackgroundProcessingToComplete = true;
                        break;
                    }
                }
            }

            // A timeout and a user cancel are both reported as NotifyUserCancelled, and process is
            // not started.
            if (userRequestedQuitWaitingForIBackgroundProcessingToComplete)
                _host.NotifyUserCancelled();
            else
                process();
        }

        #endregion
    }
}
