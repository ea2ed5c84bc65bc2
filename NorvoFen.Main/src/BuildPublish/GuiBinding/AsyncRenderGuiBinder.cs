/*
 * Runs a caller-supplied work delegate on a BackgroundWorker and lets that work send logging,
 * progress, page-count, exception and publishing callbacks from the worker thread to forward
 * targets. Each callback is packed into one ReportProgress call: a MethodType value goes in the
 * percentage slot and the arguments go in the user state. backgroundworker_ProgressChanged then
 * unpacks the call on the synchronization context that was current when RunWorkerAsync ran, and
 * invokes the matching forward target. Configure must be called before Process, which creates and
 * starts the worker; Cancel requests a stop and can wait for it. WriteLogToFile,
 * GetPrevLogMessage, AutoBreak and User are not marshalled and call the forward render GUI
 * directly on the caller's thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Common.Collections;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;

namespace NorvoFen.Main.BuildPublish.GuiBinding
{
    public sealed class AsyncRenderGuiBinder : IRenderGui, IProgressLogTarget, ILogTarget, IExceptionHandler,
        IGuiServices, IPublishEvents
    {
        /// <summary>
        /// Null until Process creates it. A callback that runs before then throws
        /// NullReferenceException, which the InvalidOperationException handlers do not catch.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        private DoWorkEventHandler _doWork;
        private IGuiServices _forwardGuiServices;
        private IPublishEvents _forwardPublishEvents;
        private IRenderGui _forwardRenderGui;
        private RunWorkerCompletedEventHandler _runWorkerCompleted;

        #region IExceptionHandler Members

        /// <summary>
        /// The exception object travels as the user state and is shown on the UI side through
        /// _forwardGuiServices.ExceptionHandler.
        /// </summary>
        void IExceptionHandler.ShowException(Exception exception)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.ShowException, exception);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        #endregion

        #region IGuiServices Members

        /// <summary>
        /// Returns this rather than the forward handler, so exceptions reported by worker code go
        /// through the marshalling ShowException above.
        /// </summary>
        IExceptionHandler IGuiServices.ExceptionHandler
        {
            get { return this; }
        }

        /// <summary>
        /// Lets the work poll for a pending CancelAsync request through CancelHelper. The DoWork
        /// wrapper treats the resulting cancellation exceptions as a cancelled run, not as an
        /// error.
        /// </summary>
        void IGuiServices.CheckAsyncStopProcessing() { CancelHelper.CheckThrowCancel(_backgroundWorker); }

        #endregion

        #region Logging, rendering and publishing Members

        /// <summary>
        /// Level and text are wrapped together in MethodHelperLogEventArgs because ReportProgress
        /// carries only one user-state object.
        /// </summary>
        void ILogTarget.Log(LogLevel level, string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogInfo, new MethodHelperLogEventArgs(level, text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void ILogTarget.LogError(LogLevel level, string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogError, new MethodHelperLogEventArgs(level, text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void ILogTarget.LogWarning(LogLevel level, string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogWarning, new MethodHelperLogEventArgs(level, text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        /// <summary>
        /// Called directly on the caller's thread, not through ReportProgress; does nothing before
        /// Configure.
        /// </summary>
        void ILogTarget.WriteLogToFile()
        {
           _forwardRenderGui?.WriteLogToFile();
        }

        /// <summary>
        /// Returns null when no forward render GUI is configured.
        /// </summary>
        string ILogTarget.GetPrevLogMessage(LogLevel level) { return _forwardRenderGui?.GetPrevLogMessage(level); }
        bool ILogTarget.AutoBreak { set { _forwardRenderGui?.SetAutoBreak(value); } }
        /// <summary>
        /// Overloads without a level use the single-argument constructor, which sets
        /// LogLevel.Default.
        /// </summary>
        void ILogTarget.Log(string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogInfo, new MethodHelperLogEventArgs(text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void ILogTarget.LogError(string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogError, new MethodHelperLogEventArgs(text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void ILogTarget.LogWarning(string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.LogWarning, new MethodHelperLogEventArgs(text));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        /// <summary>
        /// The int is boxed as the user state and unboxed with an (int) cast in ProgressChanged.
        /// </summary>
        int IRenderGui.PageCount
        {
            set
            {
                try
                {
                    _backgroundWorker.ReportProgress((int) MethodType.SetPageCount, value);
                }
                catch (InvalidOperationException)
                {
                    // ignore, background process was cancelled by application
                }
            }
        }

        /// <summary>
        /// Both NotifyUploaded implementations report the same MethodType, so both end at
        /// _forwardPublishEvents.NotifyUploaded, including the IRenderGui one; MyTuple carries size
        /// and duration as one object.
        /// </summary>
        void IPublishEvents.NotifyUploaded(long fileSize, TimeSpan duration)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.NotifyUploaded,
                    new MyTuple<long, TimeSpan>(fileSize, duration));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void IRenderGui.NotifyUploaded(long fileSize, TimeSpan duration)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.NotifyUploaded,
                    new MyTuple<long, TimeSpan>(fileSize, duration));
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        /// <summary>
        /// Uses the overload without a user state, since IncPage needs no arguments.
        /// </summary>
        void IRenderGui.IncPage()
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.IncPage);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void IPublishEvents.OnPublishing(PublishingEventArgs args)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.OnPublishing, args);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void IPublishEvents.OnPublished(PublishedEventArgs args)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.OnPublished, args);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Depends on the worker created by Process, so it is only meaningful after Process has
        /// run.
        /// </summary>
        public EltaTor.Common.IO.Cancelable Cancelable
        {
            get { return _backgroundWorker.GetCancelable(); }
        }

        #endregion

        void IProgressLogTarget.CheckAsyncStopProcessing() { CancelHelper.CheckThrowCancel(_backgroundWorker); }

        void IProgressLogTarget.SetProgressText(string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.SetProgressText, text);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        void IProgressLogTarget.SetCompleteProgressText(string text)
        {
            try
            {
                _backgroundWorker.ReportProgress((int) MethodType.SetCompleteProgressText, text);
            }
            catch (InvalidOperationException)
            {
                // ignore, background process was cancelled by application
            }
        }

        /// <summary>
        /// The getter yields null and the setter does nothing until Configure has supplied a render
        /// GUI.
        /// </summary>
        IProgressLogTargetUser IProgressLogTarget.User
        {
            get { return _forwardRenderGui?.User; }
            set { _forwardRenderGui?.SetUser(value); }
        }

        #region MethodHelperLogEventArgs

        /// <summary>
        /// Immutable level/text pair carried through ReportProgress for the three log kinds.
        /// </summary>
        private sealed class MethodHelperLogEventArgs : EventArgs
        {
            public readonly LogLevel Level;
            public readonly string Text;

            public MethodHelperLogEventArgs(string text) { Level = LogLevel.Default; Text = text; }
            public MethodHelperLogEventArgs(LogLevel level, string text) { Level = level; Text = text; }
        }

        #endregion

        /// <summary>
        /// All three targets are mandatory. ProgressChanged uses _forwardGuiServices and
        /// _forwardPublishEvents without null checks, so reporting before Configure fails on the UI
        /// side.
        /// </summary>
        public void Configure(IRenderGui forwardRenderGui, IGuiServices forwardGuiServices,
            IPublishEvents forwardPublishEvents)
        {
            _forwardRenderGui = forwardRenderGui ?? throw new ArgumentNullException(nameof(forwardRenderGui));
            _forwardGuiServices = forwardGuiServices ?? throw new ArgumentNullException(nameof(forwardGuiServices));
            _forwardPublishEvents = forwardPublishEvents ??
                                    throw new ArgumentNullException(nameof(forwardPublishEvents));
        }

        /// <summary>
        /// Each call creates a new worker and replaces the field, so Cancel, Cancelable and the
        /// callbacks always act on the most recent run. The delegates are kept in fields because
        /// the private wrappers invoke them.
        /// </summary>
        public void Process(DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted)
        {
            _doWork = doWork;
            _runWorkerCompleted = runWorkerCompleted;

            _backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            // Handlers are attached before RunWorkerAsync so no event of this run can be missed.
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += backgroundworker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// waitTime semantics: a negative value only requests cancellation, while zero or
        /// TimeSpan.MaxValue waits with no limit. A positive value waits up to that long; for
        /// example, 2 s polls about 20 times at 100 ms.
        /// </summary>
        public void Cancel(TimeSpan waitTime, string reason)
        {
            // Throws if not yet started
            if (_backgroundWorker == null) throw new NullReferenceException();
            // An idle worker has nothing to cancel, so the reason is not stored and no wait
            // happens.
            if (!_backgroundWorker.IsBusy) return;

            _cancelReason = reason;
            _backgroundWorker.CancelAsync();

            // MaxValue is mapped to DateTime.MaxValue because start + TimeSpan.MaxValue would
            // overflow DateTime and throw.
            if (waitTime >= TimeSpan.Zero)
            {
                var start = DateTime.Now;
                var end = (waitTime == TimeSpan.Zero || waitTime == TimeSpan.MaxValue)
                    ? DateTime.MaxValue
                    : start + waitTime;
                while (_backgroundWorker.IsBusy && DateTime.Now <= end)
                {
                    // IsBusy clears only when the completion callback posted to the UI thread has
                    // run. When Cancel is called on that thread, pumping messages here is what
                    // lets the loop end before the deadline.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        private string _cancelReason;

        #region Private Members

        /// <summary>
        /// Runs on the worker thread: it applies the culture, logs the start, then runs the
        /// configured delegate.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();
            LogCentral.Current.Info("Started AsyncRenderGuiBinder.DoWork().");
            // Throws if not yet configured
            if (_doWork == null) throw new NullReferenceException();
            try
            {
                _doWork(sender, e);
            }
            catch (OperationCanceledException)
            {
                // Setting e.Cancel makes RunWorkerCompletedEventArgs.Cancelled true, so the
                // completion handler sees a cancelled run instead of an error.
                e.Cancel = true;
                // ignore, background process was cancelled by application
            }
            catch (Exception ex)
            {
                // Cancellations that CancelHelper recognises inside other exception types also
                // count as cancelled rather than failed.
                if (CancelHelper.IsOperationCanceledException(ex))
                {
                    e.Cancel = true;
                    // ignore, background process was cancelled by application
                }
                else
                {
                    LogCentral.Current.Error(ex, "Error in AsyncRenderGuiBinder.DoWork().");
                    // Rethrowing lets BackgroundWorker hand the exception to RunWorkerCompleted as
                    // e.Error.
                    throw;
                }
            }
            finally
            {
                // Logged on every path: success, cancellation and rethrown error.
                LogCentral.Current.Info("Finished AsyncRenderGuiBinder.DoWork().");
            }
        }

        private void backgroundworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage slot holds a MethodType, not a percentage; for example, a warning
            // arrives as 1 (LogWarning) with a MethodHelperLogEventArgs state.
            var method = (MethodType) e.ProgressPercentage;
            switch (method)
            {
                case MethodType.LogInfo:
                {
                    var tup = (MethodHelperLogEventArgs) e.UserState;
                    _forwardRenderGui?.Log(tup.Level, tup.Text);
                }
                    break;
                case MethodType.LogWarning:
                {
                    var tup = (MethodHelperLogEventArgs) e.UserState;
                    _forwardRenderGui?.LogWarning(tup.Level, tup.Text);
                }
                    break;
                case MethodType.LogError:
                {
                    var tup = (MethodHelperLogEventArgs) e.UserState;
                    _forwardRenderGui?.LogError(tup.Level, tup.Text);
                }
                    break;
                case MethodType.SetProgressText:
                    _forwardRenderGui?.SetProgressText(e.UserState as string);
                    break;
                case MethodType.SetCompleteProgressText:
                    _forwardRenderGui?.SetCompleteProgressText(e.UserState as string);
                    break;
                case MethodType.ShowException:
                    // Unlike the render GUI calls, this and the publish cases use no
                    // null-conditional operator and need Configure to have run.
                    _forwardGuiServices.ExceptionHandler.ShowException(e.UserState as Exception);
                    break;
                case MethodType.SetPageCount:
                    _forwardRenderGui?.SetPageCount((int) e.UserState);
                    break;
                case MethodType.IncPage:
                    _forwardRenderGui?.IncPage();
                    break;
                case MethodType.OnPublishing:
                    _forwardPublishEvents.OnPublishing((PublishingEventArgs) e.UserState);
                    break;
                case MethodType.OnPublished:
                    _forwardPublishEvents.OnPublished((PublishedEventArgs) e.UserState);
                    break;
                case MethodType.NotifyUploaded:
                {
                    var mytuple = (MyTuple<long, TimeSpan>) e.UserState;
                    _forwardPublishEvents.NotifyUploaded(mytuple.Item1, mytuple.Item2);
                }
                    break;
                // Reached only if a value outside MethodType is reported; the exception is thrown
                // on the UI side, not in the worker.
                default:
                    throw new ArgumentOutOfRangeException(nameof(method), method, $"Unknown method {method}.");
            }
        }

        /// <summary>
        /// Forwards the event arguments unchanged, including Cancelled, Error and Result.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Throws if not yet configured
            if (_runWorkerCompleted == null) throw new NullReferenceException();
            _runWorkerCompleted(sender, e);
        }

        #endregion

        #region MethodType

        /// <summary>
        /// The member order fixes the integers 0 to 10 sent through ReportProgress. A new member
        /// needs both a sender and a case in ProgressChanged; otherwise the default branch throws.
        /// </summary>
        private enum MethodType
        {
            LogInfo,
            LogWarning,
            LogError,
            SetProgressText,
            SetCompleteProgressText,
            ShowException,
            SetPageCount,
            IncPage,
            OnPublishing,
            OnPublished,
            NotifyUploaded
        }

        #endregion
    }
}
