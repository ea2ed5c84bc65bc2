/*
 * Drives a build, and optionally a following publish, without a window of its own, reporting
 * progress, log output, errors and completion to an INonVisualBuildPublishPerformerHost. The
 * caller sets parameters and optional before/after actions through the Initialize overloads, then
 * calls Run, which waits for the thread pool to go idle and then calls process. A stage machine
 * advanced by processCore starts one AsyncRenderGuiBinder background job for each stage that has
 * work and returns at once; the job's completion handler calls handleAfterProcessing, which either
 * advances the stage and re-enters processCore or makes the final report and clears the
 * GuiAbstractor registrations. Warning counts gathered through the logging interface and error
 * counts from failed or cancelled jobs decide between success and failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using EltaTor.Common.IO;
using EltaTor.Logging;

using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.BuildPublish.GuiBinding;
using NorvoFen.Main.Shop.Validation;

using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.BuildPublish.Central
    {
    /// <summary>
    /// Implements the GUI, log, exception and publish-event interfaces itself, so the binder and
    /// the engines report back into this object, which forwards most of those calls to the host.
    /// </summary>
    public class NonVisualBuildPublishPerformer : IRenderGui, IProgressLogTarget, ILogTarget, IExceptionHandler, IGuiServices, IPublishEvents, IDisposable
        {
        #region Fields

        /// <summary>
        /// Receives every outward notification; the forwarding members use it without a null check,
        /// so a host is required.
        /// </summary>
        private readonly INonVisualBuildPublishPerformerHost _host;

        private IProgressLogTargetUser                       _logTargetUser;
        /// <summary>
        /// Replaced by a new binder on each pass of processCore's loop; Cancelable and
        /// CancelProcessing act on the latest one, and it is null until the first stage starts.
        /// </summary>
        private AsyncRenderGuiBinder                         _async;
        /// <summary>
        /// Created only on entering the Publishing stage, and disposed and cleared before a
        /// replacement is made and in doDispose.
        /// </summary>
        private PublishEngineManager                         _publishEngine;
        private RenderEngine                                 _renderEngine;
        private BuildParameterInfo                           _buildParameters;
        private PublishParameterInfo                         _publishParameters;
        private Action                                       _thingsToExecuteBeforeProcessing;
        private Action                                       _thingsToExecuteAfterSuccessfulProcessing;
        /// <summary>
        /// Reset to 0 by PageCount and advanced by IncPage; updateProgressTextInfo shows
        /// _elementCount minus this value as the remaining count.
        /// </summary>
        private int                                          _currentElementIndex;
        private int                                          _elementCount;
        private string                                       _progressText;
        /// <summary>
        /// Set by CancelProcessing; Run reads it while polling for an idle thread pool, which can
        /// happen before any binder exists.
        /// </summary>
        private bool                                         _wantCancel;
        /// <summary>
        /// Passed to the host through NotifyUserCancelled when a job finishes as cancelled.
        /// </summary>
        private string                                       _cancelReason;
        /// <summary>
        /// While true, the remaining page count is appended to the progress text; SetProgressText
        /// sets it, and SetCompleteProgressText or a negative page count clears it.
        /// </summary>
        private bool                                         _isPartitialProgressText = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Registers itself with GuiAbstractor on construction, so only one performer should be
        /// live at a time; freeResources clears both registrations again when processing ends
        /// or on Dispose.
        /// </summary>
        public NonVisualBuildPublishPerformer (INonVisualBuildPublishPerformerHost host)
            {
            _host        = host;
            // The stage chain always starts at Inital, whose successor is Preparing whatever the
            // build/publish mode.
            currentStage = BuildPublishStage.Inital;

            GuiAbstractor.Current.Services  = this;
            GuiAbstractor.Current.LogTarget = this;
            }

        #endregion

        #region Destructors

        /// <summary>
        /// The finalizer only releases the publish engine; the GuiAbstractor registrations are
        /// cleared only by freeResources, which runs from Dispose or at the end of processing.
        /// </summary>
        ~NonVisualBuildPublishPerformer ()
            {
            doDispose ();
            }

        #endregion

        #region Private properties

        /// <summary>
        /// Derived from which parameter objects are set: build only gives Build, build plus publish
        /// gives BuildAndPublish; publish only or neither throws, so every stage transition that
        /// consults the mode needs build parameters.
        /// </summary>
        private BuildPublishMode buildPublishMode
            {
            get
                {
                if (_buildParameters != null && _publishParameters == null)
                    {
                    return BuildPublishMode.Build;
                    }
                else
                    {
                    if (_buildParameters != null && _publishParameters != null)
                        {
                        return BuildPublishMode.BuildAndPublish;
                        }
                    else
                        {
                        throw new InvalidOperationException ("BuildPublishMode not detectable/undefined.");
                        }
                    }
                }
            }

        private BuildPublishStage currentStage
            {
            get;
            set;
            }

        /// <summary>
        /// Computes the successor of currentStage without changing it. In Build mode the chain is
        /// Inital, Preparing, Building, FinishedBuilding, Finished; in BuildAndPublish mode
        /// FinishedBuilding leads on to Publishing, FinishedPublishing, Finished.
        /// </summary>
        private BuildPublishStage nextStage
            {
            get
                {
                switch (currentStage)
                    {
                    case BuildPublishStage.Inital:
                        {
                        return BuildPublishStage.Preparing;
                        }

                    case BuildPublishStage.Preparing:
                        {
                        // Both modes lead to Building, but evaluating buildPublishMode still
                        // throws here when build parameters are missing.
                        switch (buildPublishMode)
                            {
                            case BuildPublishMode.Build:
                            case BuildPublishMode.BuildAndPublish:
                                {
                                return BuildPublishStage.Building;
                                }

                            default:
                                {
                                throw new InvalidOperationException (string.Format ("Unexpected build/publish mode „{0}“.", buildPublishMode));
                                }
                            }
                        }

                    case BuildPublishStage.Building:
                        {
                        return BuildPublishStage.FinishedBuilding;
                        }

                    case BuildPublishStage.FinishedBuilding:
                        {
                        switch (buildPublishMode)
                            {
                            case BuildPublishMode.Build:
                                {
                                return BuildPublishStage.Finished;
                                }

                            case BuildPublishMode.BuildAndPublish:
                                {
                                return BuildPublishStage.Publishing;
                                }

                            default:
                                {
                                throw new InvalidOperationException (string.Format ("Unexpected build/publish mode „{0}“.", buildPublishMode));
                                }
                            }
                        }

                    case BuildPublishStage.Publishing:
                        {
                        return BuildPublishStage.FinishedPublishing;
                        }

                    case BuildPublishStage.FinishedPublishing:
                        {
                        return BuildPublishStage.Finished;
                        }

                    case BuildPublishStage.Finished:
                        {
                        // Finished is its own successor, so hasNextStage stays false once the
                        // chain has ended.
                        return BuildPublishStage.Finished;
                        }

                    default:
                        {
                        throw new InvalidOperationException (string.Format ("Unexpected build/publish stage „{0}“.", currentStage));
                        }
                    }
                }
            }

        /// <summary>
        /// Reads true only while the successor of the current stage is not Finished, so the stage
        /// just before Finished counts as having none: in Build mode at FinishedBuilding the
        /// successor is Finished and the result is false. Assigning false jumps straight to
        /// Finished; assigning true is rejected with ArgumentOutOfRangeException.
        /// </summary>
        private bool hasNextStage
            {
            get
                {
                return nextStage != BuildPublishStage.Finished;
                }
            set
                {
                if (value)
                    {
                    throw new ArgumentOutOfRangeException ("value");
                    }
                else
                    {
                    currentStage = BuildPublishStage.Finished;
                    }
                }
            }

        /// <summary>
        /// Prefers the build parameters when both are set; Run uses this to read UserCanCancel.
        /// </summary>
        private IBuildPublishParameterInfo BuildOrPublishParameters
            {
            get
                {
                IBuildPublishParameterInfo buildParameters   = _buildParameters;
                IBuildPublishParameterInfo publishParameters = _publishParameters;
                if (buildParameters == null && publishParameters == null)
                    {
                    throw new ZpMainException ("Please assign the BuildParameters or the PublishParameters before showing the form.");
                    }

                return buildParameters ?? publishParameters;
                }
            }

        /// <summary>
        /// ErrorCount grows only in handleAfterProcessing, once per failed or cancelled job or
        /// caught exception; text logged through LogError is not counted.
        /// </summary>
        private bool hasAnyErrors
            {
            get
                {
                return ErrorCount > 0;
                }
            }

        /// <summary>
        /// WarningCount grows with each call to either LogWarning overload; both counts are reset
        /// at the start of process.
        /// </summary>
        private bool hasAnyWarnings
            {
            get
                {
                return WarningCount > 0;
                }
            }

        private int ErrorCount
            {
            get;
            set;
            }

        private int WarningCount
            {
            get;
            set;
            }

        #endregion

        #region Public methods

        /// <summary>
        /// The flag and reason are stored first so Run's idle wait sees the request even before any
        /// binder exists; the null-conditional skips forwarding while no stage has started.
        /// </summary>
        public void CancelProcessing (TimeSpan waitTime, string reason)
            {
            _wantCancel   = true;
            _cancelReason = reason;
            _async?.Cancel (waitTime, reason);
            }

        void IExceptionHandler.ShowException (Exception exception)
            {
            // Sends exceptions reported through IExceptionHandler down the same path as the
            // MainHost exception event, which ends the stage chain.
            currentExceptionOccurred (this, new ExceptionOccurredEventArgs (exception));
            }

        void IPublishEvents.NotifyUploaded (long fileSize, TimeSpan duration)
            {
            _host.NotifyUploaded (fileSize, duration);
            }

        void IPublishEvents.OnPublished (PublishedEventArgs args)
            {
            _host.PerformUpdateUI ();
            }

        void IPublishEvents.OnPublishing (PublishingEventArgs args)
            {
            _host.PerformUpdateUI ();
            }

        /// <summary>
        /// Each new count restarts the index at 0; a negative count switches to complete-text mode,
        /// while a non-negative one leaves the mode as it was.
        /// </summary>
        int IRenderGui.PageCount
            {
            set
                {
                _elementCount        = value;
                _currentElementIndex = 0;
                if (value < 0)
                    {
                    _isPartitialProgressText = false;
                    }

                updateProgressTextInfo ();
                }
            }

        /// <summary>
        /// Advances only when a progress text has been set; otherwise the host text is cleared and
        /// the index stays put.
        /// </summary>
        void IRenderGui.IncPage ()
            {
            if (string.IsNullOrEmpty (_progressText))
                {
                _host.ProgressText = string.Empty;
                }
            else
                {
                _currentElementIndex++;
                // The host bar value is clamped to its range, e.g. minimum 0, maximum 10 and index
                // 12 give 10.
                _host.ProgressValue = Math.Min (_host.ProgressMaximum, Math.Max (_host.ProgressMinimum, _currentElementIndex));
                updateProgressTextInfo ();
                }
            }

        /// <summary>
        /// Null until the first stage has created a binder.
        /// </summary>
        public Cancelable Cancelable
            {
            get
                {
                return _async?.Cancelable;
                }
            }

        void IRenderGui.NotifyUploaded (long fileSize, TimeSpan duration)
            {
            _host.NotifyUploaded (fileSize, duration);
            }

        void IProgressLogTarget.CheckAsyncStopProcessing ()
            {
            // We cannot ProcessEvents right here, because we're already subscribed
            // to Execute() and calling ProcessEvents will result in recursive, unintended
            // re-running of methods.
            }

        /// <summary>
        /// The text is trimmed, so it must not be null; the remaining page count is appended when
        /// shown.
        /// </summary>
        void IProgressLogTarget.SetProgressText (string text)
            {
            _isPartitialProgressText = true;
            _progressText            = text.Trim();
            updateProgressTextInfo ();
            }

        /// <summary>
        /// Shown exactly as given, with no remaining page count appended.
        /// </summary>
        void IProgressLogTarget.SetCompleteProgressText (string text)
            {
            _isPartitialProgressText = false;
            _progressText            = text.Trim();
            updateProgressTextInfo ();
            }

        IProgressLogTargetUser IProgressLogTarget.User
            {
            get
                {
                return _logTargetUser;
                }
            set
                {
                _logTargetUser = value;
                }
            }

        void ILogTarget.Log (string text)
            {
            _host.Log (text);
            }

        void ILogTarget.Log (LogLevel level, string text)
            {
            _host.Log (level, text);
            }

        void ILogTarget.LogError (string text)
            {
            _host.LogError (text);
            }

        void ILogTarget.LogError (LogLevel level, string text)
            {
            _host.LogError (level, text);
            }

        void ILogTarget.LogWarning (string text)
            {
            // Counting here is what lets TreatWarningsAsErrors turn a run with warnings into a
            // failure in handleAfterProcessing.
            WarningCount++;
            _host.LogWarning (text);
            }

        void ILogTarget.LogWarning (LogLevel level, string text)
            {
            WarningCount++;
            _host.LogWarning (level, text);
            }

        void ILogTarget.WriteLogToFile ()
            {
            _host.WriteLogToFile ();
            }

        string ILogTarget.GetPrevLogMessage (LogLevel level)
            {
            return _host.GetPrevLogMessage ();
            }

        bool ILogTarget.AutoBreak
            {
            set
                {
                _host.WantLogAutoBreak = value;
                }
            }

        // We cannot ProcessEvents right here, because we're already subscribed
        // to Execute() and calling ProcessEvents will result in recursive, unintended
        // re-running of methods.
        void IGuiServices.CheckAsyncStopProcessing ()
            {
            }

        /// <summary>
        /// Returning this object routes exceptions reported through the GUI services into
        /// ShowException.
        /// </summary>
        IExceptionHandler IGuiServices.ExceptionHandler
            {
            get
                {
                return this;
                }
            }

        /// <summary>
        ///     Initializes a new build, before build is being started.
        /// </summary>
        /// <param name="thingsToExecuteBeforeProcessing">Optional action to be executed before rendering.</param>
        /// <param name="thingsToExecuteAfterSuccessfulProcessing">Optional action to be executed after successful rendering.</param>
        public void Initialize (Action thingsToExecuteBeforeProcessing,
                                Action thingsToExecuteAfterSuccessfulProcessing = null)
            {
            // This overload leaves the parameter fields untouched, so it can be combined with the
            // two-parameter overload in either order.
            _thingsToExecuteBeforeProcessing          = thingsToExecuteBeforeProcessing;
            _thingsToExecuteAfterSuccessfulProcessing = thingsToExecuteAfterSuccessfulProcessing;
            }

        /// <summary>
        ///     Initializes a new build/publish action.
        /// </summary>
        /// <param name="buildParameters">Build parameters</param>
        /// <param name="publishParameters">Publish parameters</param>
        public void Initialize (BuildParameterInfo buildParameters, PublishParameterInfo publishParameters)
            {
            // Leaves the before/after actions as they were; passing a null publishParameters
            // selects Build mode.
            _buildParameters   = buildParameters;
            _publishParameters = publishParameters;
            }

        /// <summary>
        ///     Initialize a new build, before build is being started.
        /// </summary>
        /// <param name="buildParameters">Build parameters.</param>
        /// <param name="thingsToExecuteBeforeProcessing">Optional action to be executed before rendering.</param>
        /// <param name="thingsToExecuteAfterSuccessfulProcessing">Optional action to be executed after successful rendering.</param>
        public void Initialize (BuildParameterInfo buildParameters, Action thingsToExecuteBeforeProcessing = null,
                                Action            thingsToExecuteAfterSuccessfulProcessing            = null)
            {
            // Leaves _publishParameters as it was, so a publish object set earlier still selects
            // BuildAndPublish mode.
            _buildParameters                 = buildParameters;
            _thingsToExecuteBeforeProcessing = thingsToExecuteBeforeProcessing;
            _thingsToExecuteAfterSuccessfulProcessing = thingsToExecuteAfterSuccessfulProcessing;
            }

        /// <summary>
        ///     Shows the form.
        /// </summary>
        public void Run ()
            {
            // Fail if we have none of the both parameter types (build/publish)
            if (_buildParameters == null && _publishParameters == null)
                {
                throw new ZpMainException ("Please assign the BuildParameters or the PublishParameters before showing the form.");
                }

            // Handle only the situation that the current thread it not
            // some background thread (which is OK), but this thing is running on
            // the UI thread.
            string cancelReason = string.Empty;
            bool   cancelled    = false;

            // Waiting happens only when the thread pool has work; with an idle pool, process
            // starts at once.
            if (!ThreadPoolManager.Instance.IsIdle)
                {
                _host.ProgressText = Properties.Resources.Preparing;
                _host.Log (Properties.Resources.Preparing);

                // The wait budget in seconds equals the default show delay of the long-progress
                // GUI and is spent one second per failed one-second poll.
                double maxWaitTime    = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay.TotalSeconds;
                double secondsToWait0 = maxWaitTime;

                // Loop here (polling) (never idling in event loop), because we don't want to have another instance
                // consumer "consuming" that event
                while (!ThreadPoolManager.Instance.WaitForIdle (TimeSpan.FromSeconds (1)))
                    {
                    // With a three-second budget, for example, the counter reaches 0 after the
                    // third failed poll, and from then on the condition below holds whatever the
                    // cancel settings.
                    secondsToWait0--;

                    // Gives up waiting when the budget is spent, or earlier when the user may
                    // cancel and CancelProcessing has been called. With UserCanCancel false,
                    // _wantCancel true and 2 seconds left, the first operand is false and polling
                    // goes on.
                    if ((BuildOrPublishParameters.UserCanCancel || secondsToWait0 <= 0) && (_wantCancel || secondsToWait0 <= 0))
                        {
                        // If we're already inside some background thread (should not happen, but who knows...)
                        if (Thread.CurrentThread.IsBackground)
                            {
                            // On a background thread no progress GUI is shown; the run is reported
                            // to the host as cancelled and processing never starts.
                            LogCentral.Current.Warn ("Zu lange auf ThreadPool-Idle gewartet. Breche ab.");
                            cancelReason = string.Format ("Zu lange auf Threadpool-Leerlauf gewartet ({0} Sekunden).", (int)maxWaitTime);
                            cancelled    = true;
                            }
                        else
                            {
                            // On the UI thread the wait continues in a progress GUI whose worker
                            // polls until the pool is idle, yielding with Sleep(0) between polls.
                            var parameters = new BackgroundWorkerLongProgressGuiParameters ();
                            parameters.Worker = delegate (object _, DoWorkEventArgs __)
                                                    {
                                        while (!ThreadPoolManager.Instance.WaitForIdle (TimeSpan.FromSeconds (1)))
                                            {
                                            Thread.Sleep (0);
                                            }
                                                    };

                            parameters.Text             = Properties.Resources.Preparing;
                            parameters.CancellationMode = ProgressCancellationMode.CancelImmediately;
                            using (new BackgroundWorkerLongProgressGui (parameters))
                                {
                                // NOP
                                }
                            }

                        // Leaves the polling loop in either branch; after the UI-thread branch
                        // cancelled is still false, so processing follows.
                        break;
                        }
                    }
                }

            if (cancelled)
                {
                _host.NotifyUserCancelled (cancelReason);
                }
            else
                {
                process ();
                }
            }

        /// <inheritdoc />
        void IDisposable.Dispose ()
            {
            // Releases the publish engine and clears the GuiAbstractor registrations, then
            // suppresses the finalizer so doDispose does not run again.
            doDispose ();
            freeResources ();
            GC.SuppressFinalize (this);
            }

        #endregion

        #region Private methods

        private void doDispose ()
            {
            _publishEngine.CheckDispose ();
            // Clearing the field keeps later code from reaching the disposed engine.
            _publishEngine = null;
            }

        private void connectExceptionSink ()
            {
            // The handler is added on each call to process and removed only when
            // handleAfterProcessing reaches its final report.
            MainHost.Instance.ExceptionOccurred.Add (currentExceptionOccurred, true);
            }

        private void disconnectExceptionSink ()
            {
            MainHost.Instance.ExceptionOccurred.Remove (currentExceptionOccurred);
            }

        /// <summary>
        /// currentStage is set to Inital only in the constructor, so once a run has reached
        /// Finished, hasNextStage is false and nothing starts again on the same instance.
        /// </summary>
        private void process ()
            {
            connectExceptionSink ();
            ErrorCount   = 0;
            WarningCount = 0;
            try
                {
                if (hasNextStage)
                    {
                    _host.NotifyStarted ();
                    processCore ();
                    }
                }
            catch (Exception ex)
                {
                // The chain is marked finished before the report, so the early return in
                // handleAfterProcessing ignores any job that completes later.
                hasNextStage = false;
                handleAfterProcessing (new AsyncCompletedEventArgs (ex, false, null));
                }
            }

        /// <summary>
        /// Called with null when processCore ran out of stages without starting a job, with
        /// RunWorkerCompletedEventArgs when a job completes, or with AsyncCompletedEventArgs built
        /// from a caught exception.
        /// </summary>
        private void handleAfterProcessing (AsyncCompletedEventArgs e)
            {
            // A worker that completes after the chain has already finished reports nothing more.
            if (e is RunWorkerCompletedEventArgs && currentStage == BuildPublishStage.Finished)
                {
                return;
                }

            // Should we finish now, because of an error/cancellation? Defaults to false => successful response
            bool wantFinish       = false;
            // Records that the host has already received NotifyError for this error.
            bool errorExceptional = false;
            if (e != null && e.Error != null)
                {
                ErrorCount++;
                wantFinish = true;
                LogCentral.Current.Error (e.Error, "Error during rendering/publishing.");
                errorExceptional = true;
                _host.NotifyError(e.Error);
                }
            else if (e != null && e.Cancelled)
                {
                // A cancellation also counts as an error, so it ends the chain through the failure
                // branch below.
                ErrorCount++;
                wantFinish = true;
                }
            else
                {
                wantFinish = false;
                if (!hasNextStage)
                    {
                    // The after-success action runs only once the last stage is done; after the
                    // Building job in BuildAndPublish mode hasNextStage is still true, so the
                    // action waits for the publish.
                    _thingsToExecuteAfterSuccessfulProcessing?.Invoke();
                    }
                }

            // Have some successful action?
            if (!wantFinish && hasNextStage)
                {
                // Moves one stage on and re-enters processCore, which skips stages without work
                // and then starts the next job or makes the final report via handleAfterProcessing
                // with null.
                currentStage = nextStage;

                // Restart; this time with rendering
                processCore ();
                }
            else
                {
                // Either parameter set's TreatWarningsAsErrors flag is enough to enable it.
                bool wantWarningAsError = (_buildParameters != null && _buildParameters.TreatWarningsAsErrors) ||
                                          (_publishParameters != null && _publishParameters.TreatWarningsAsErrors);

                // With 0 errors and 3 warnings the run takes the success branch when warnings are
                // not treated as errors, and the failure branch when they are.
                if (!hasAnyErrors && (!hasAnyWarnings || !wantWarningAsError))
                    {
                    // When the user wants the output window kept open, the branch below reports
                    // the same success without checking for cancellation.
                    if (_logTargetUser == null || !_logTargetUser.KeepOutputWindowOpenAtEnd)
                        {
                        if (e == null)
                            {
                            _host.NotifySuccessfullyFinished(!hasNextStage);
                            }
                        else
                            {
                            if (!e.Cancelled)
                                {
                                _host.NotifySuccessfullyFinished(!hasNextStage);
                                }
                            else
                                {
                                _host.NotifyUserCancelled(_cancelReason);
                                }
                            }
                        }
                    else
                        {
                        // Finished with success, but keep output running because
                        // the user wants to analyze the output
                        _host.NotifySuccessfullyFinished(!hasNextStage);
                        }
                    }
                else
                    {
                    // The bar is shown full at 1 of 1, and the text is picked by which of the two
                    // counts is non-zero.
                    _host.ProgressText = string.Empty;
                    _host.ProgressMinimum = 0;
                    _host.ProgressMaximum = 1;
                    _host.ProgressValue = 1;
                    _host.ProgressText = hasAnyWarnings ? hasAnyErrors ? Properties.Resources.ErrorsWarningsOccurred : Properties.Resources.HasWarnings :
                                                      hasAnyErrors ? Properties.Resources.HasErrors : string.Empty;
                    _host.Log (string.Empty);
                    _host.Log (string.Format (Properties.Resources.ErrorsWarnings, ErrorCount, WarningCount));
                    // Warnings treated as errors end a run whose worker reported no error the same way.
                    if (e == null || !e.Cancelled && e.Error == null)
                        {
                        _host.NotifySuccessfullyFinished(!hasNextStage);
                        }
                    else if (e.Cancelled)
                        {
                        _host.NotifyUserCancelled(_cancelReason);
                        }
                    else
                        {
                        if (!errorExceptional)
                            _host.NotifyError(e.Error);
                        }
                    }

                // The exception sink and the GuiAbstractor slots are released only on this final
                // path, not after each stage.
                disconnectExceptionSink ();
                freeResources ();
                }
            }

        /// <summary>
        /// Being static, it clears the process-wide GuiAbstractor slots whichever instance
        /// registered them.
        /// </summary>
        private static void freeResources ()
            {
            GuiAbstractor.Current.LogTarget = null;
            GuiAbstractor.Current.Services  = null;
            }

        /// <summary>
        /// Stages without work (Inital, Preparing without a before-action, FinishedBuilding,
        /// FinishedPublishing) fall through to the stage advance at the loop's end; a stage with
        /// work starts its job and returns, leaving the rest to its runWorkerCompleted handler. If
        /// the loop ends because no stage remains, the final report is made at once with null.
        /// </summary>
        private void processCore ()
            {
            try
                {
                while (hasNextStage)
                    {
                    // A fresh binder per pass, given this object in all three roles so its
                    // notifications come back here.
                    _async = new AsyncRenderGuiBinder ();
                    _async.Configure (this, this, this);

                    switch (currentStage)
                        {
                        case BuildPublishStage.Preparing:
                            {
                            // Only the doWork()/worker stuff can be forgotten here, because we don't know if there are any "thingsToExecute..."
                            if (_thingsToExecuteBeforeProcessing != null)
                                {
                                // The before-action runs on the binder's worker, and the chain
                                // resumes in runWorkerCompletedPrepare.
                                _async.Process (doWorkPrepare, runWorkerCompletedPrepare);
                                return;
                                }

                            break;
                            }

                        case BuildPublishStage.Building:
                            {
                            // A new render engine is built each time Building is entered; its GUI
                            // and services are the binder, so engine output passes through the
                            // binder before reaching this object.
                            _renderEngine =
                                new RenderEngine (new RenderEngineContext
                                                      {
                                                          GlobalFolderEnvironment   = MainHost.Instance
                                                        , CachingEnvironment        = MainHost.Instance
                                                        , PersistanceEnvironment    = MainHost.Instance
                                                        , Gui                       = _async
                                                        , GuiServices               = _async
                                                        , LayoutAndVariantLocator   = MainHost.Instance.LayoutAndVariantLocator
                                                        , PreviewOutputWebServerEnvironment = MainHost.Instance
                                                        , FreewareVersionNotifyFetcher = MainHost.Instance
                                                        , WebProject = MainHost.Instance.Project
                                                        , ShopValidation = delegate ()
                                                        {
                                                            // Reads _async when the engine invokes it, which
                                                            // during the build is this stage's binder, so
                                                            // validation honors the same cancellation.
                                                            ShopValidationController.Validate (new ShopValidationInformation
                                                                                       {
                                                                                       Cancelable  = _async.Cancelable
                                                                                     , Context     = MainHost.Instance.ShopContext
                                , DuringBuild = true
                                                                                       });
                                                        }
                                                      });

                            _async.Process (doWorkBuild, runWorkerCompletedBuild);
                            return;
                            }

                        case BuildPublishStage.Publishing:
                            {
                            // Update publish parameters, since VersionNumberDateFor can have changed
                            if (_publishParameters != null)
                                {
                                // Changed dirty mode gets a full publish configuration; any other
                                // mode gets a republish configuration, both with full list
                                // filling.
                                if (_publishParameters.DirtyMode == BuildPublishDirtyMode.Changed)
                                    {
                                    _publishParameters.AutoConfigureForPublish (ListFillMode.Full);
                                    }
                                else
                                    {
                                    _publishParameters.AutoConfigureForRepublish (ListFillMode.Full);
                                    }
                                }


                            // Any engine left from an earlier publish is disposed before the new
                            // one is created.
                            _publishEngine.CheckDispose ();
                            _publishEngine = null;
                            _publishEngine = new PublishEngineManager (MainHost.Instance.Project, _async, _async, null);

                            _async.Process (doWorkPublish, runWorkerCompletedPublish);
                            return;
                            }
                        }

                    currentStage = nextStage;
                    }
                }
            catch (Exception ex)
                {
                // As in process, the chain is finished first so late job completions are ignored.
                hasNextStage = false;
                handleAfterProcessing (new AsyncCompletedEventArgs (ex, false, null));
                return;
                }

            // Reached only when the loop ran out of stages without starting a job.
            handleAfterProcessing (null);
            }

        private void doWorkPrepare (object sender
                                  , DoWorkEventArgs e)
            {
            LogCentral.Current.Info ("Starting background worker doWorkPrepare method.");

            // The finally only logs the end; an exception from the before-action is not caught
            // here. processCore starts this worker only when the before-action is set.
            try
                {
                ((IProgressLogTarget) _async).SetProgressText (Properties.Resources.PreparingOperations);
                ((ILogTarget) _async).Log (Properties.Resources.PreparingOperations);
                _thingsToExecuteBeforeProcessing();
                }
            finally
                {
                LogCentral.Current.Info ("Finished background worker doWorkPrepare method.");
                }
            }

        private void runWorkerCompletedPrepare (object                   sender
                                              , RunWorkerCompletedEventArgs e)
            {
            // All three completion handlers funnel into handleAfterProcessing, which decides
            // whether to advance or finish.
            handleAfterProcessing (e);
            }

        private void doWorkBuild (object                   sender
                                , DoWorkEventArgs            e)
            {
            LogCentral.Current.Info ("Starting background worker doWorkBuild method.");

            try
                {
                // Uses the engine that processCore created just before starting this job.
                _renderEngine.Process (_buildParameters);
                }
            finally
                {
                LogCentral.Current.Info ("Finished background worker doWorkBuild method.");
                }
            }

        private void runWorkerCompletedBuild (object                   sender
                                            , RunWorkerCompletedEventArgs e)
            {
            handleAfterProcessing (e);
            }

        private void doWorkPublish (object                   sender
                                  , DoWorkEventArgs            e)
            {
            LogCentral.Current.Info ("Starting background worker doWorkPublish method.");

            try
                {
                // Uses the engine that processCore created just before starting this job.
                _publishEngine.Process (_publishParameters);
                }
            finally
                {
                LogCentral.Current.Info ("Finished background worker doWorkPublish method.");
                }
            }

        private void runWorkerCompletedPublish (object                   sender
                                              , RunWorkerCompletedEventArgs e)
            {
            handleAfterProcessing (e);
            }

        /// <summary>
        /// With text "Rendering", 10 pages and index 3 the host shows "Rendering 7"; with no text
        /// just "7"; an index past the count shows 0.
        /// </summary>
        private void updateProgressTextInfo ()
            {
            if (_isPartitialProgressText)
                {
                int numRemainingPages = Math.Max (_elementCount - _currentElementIndex, 0);
                _host.ProgressText = string.IsNullOrEmpty (_progressText) ? string.Format ("{0}", numRemainingPages) : string.Format ("{0} {1}", _progressText, numRemainingPages);
                }
            else
                {
                _host.ProgressText = _progressText;
                }
            }

        // Generic exception occurred:
        private void currentExceptionOccurred (object sender, ExceptionOccurredEventArgs args)
            {
            // The message is marked as shown, the stage chain is ended and the exception is
            // reported as the run's error through handleAfterProcessing.
            _host.ProgressText = Properties.Resources.Error;
            args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.ShowedMessage;
            hasNextStage = false;
            handleAfterProcessing (new AsyncCompletedEventArgs (args.Exception, false, null));
            }

        #endregion
        }
    }
