/*
 * Runs a caller-supplied work delegate on a BackgroundWorker and lets that work talk to the GUI
 * through the logging, progress, exception and publish interfaces this class implements. Most of
 * those interface members do not touch the GUI directly: they call ReportProgress with a
 * MethodType code and a payload. The ProgressChanged handler then decodes the code and forwards
 * the call to the targets stored by Configure. Configure must therefore run before Process.
 * Cancellation works through checkThrowCancel: once Cancel sets CancellationPending, the worker
 * code's next stop check throws, and DoWork turns that into a cancelled result.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering;

namespace NorvoFen.Main.UI.BuildPublish.GuiBinding {

	#region AsyncRenderGuiBinder Class

	/// <summary>
	/// Wrapper-Klasse, um RenderGuiBinder asynchron zu starten
	/// </summary>
	public sealed class AsyncRenderGuiBinder : IRenderGui, IProgressLogTarget, ILogTarget, ILogTargetSimple, IExceptionHandler, IGuiServices, IPublishEvents {

		#region Private Fields

		/// <summary>
		/// Real GUI targets set by Configure. Only the ProgressChanged handler and a few directly
		/// forwarded members use them, so they are reached on the thread that receives progress
		/// events.
		/// </summary>
		private IRenderGui _forwardRenderGui;
		private IExceptionHandler _forwardExceptionHandler;
		private IGuiServices _forwardGuiServices;
		private IPublishEvents _forwardPublishEvents;

		/// <summary>
		/// Created anew by every Process call. Until then it is null, so every member that calls
		/// ReportProgress needs Process to have run first.
		/// </summary>
		private System.ComponentModel.BackgroundWorker _backgroundWorker;
		/// <summary>
		/// Caller's handlers stored by Process. The private DoWork and RunWorkerCompleted handlers
		/// wrap them.
		/// </summary>
		private DoWorkEventHandler _doWork;
		private RunWorkerCompletedEventHandler _runWorkerCompleted;

		#endregion

		#region Publics to configure

		/// <summary>
		/// Rejects any null target with ArgumentNullException. A repeated call replaces all four
		/// targets.
		/// </summary>
		public void Configure(IRenderGui forwardRenderGui, IExceptionHandler forwardExceptionHandler, IGuiServices forwardGuiServices, IPublishEvents forwardPublishEvents) {

			// Vars
			if (forwardRenderGui == null) { throw new ArgumentNullException("forwardRenderGui"); }
			if (forwardExceptionHandler == null) { throw new ArgumentNullException("forwardExceptionHandler"); }
			if (forwardGuiServices == null) { throw new ArgumentNullException("forwardGuiServices"); }
			if (forwardPublishEvents == null) { throw new ArgumentNullException("forwardPublishEvents"); }

			_forwardRenderGui = forwardRenderGui;
			_forwardExceptionHandler = forwardExceptionHandler;
			_forwardGuiServices = forwardGuiServices;
			_forwardPublishEvents = forwardPublishEvents;

		}

		#endregion

		#region Private Methodes

		#region DoWork

		/// <summary>
		/// DoWork
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Argumente</param>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {

			// This handler runs on the worker's background thread, so the host culture is applied
			// here before any work or logging.
			MainHost.Current.ApplyCulture();

			LogCentral.Current.LogInfo("Started AsyncRenderGuiBinder.DoWork().");

			// Process always stores the delegate before starting the worker. An exception thrown
			// here ends up in RunWorkerCompletedEventArgs.Error.
			if (_doWork == null) { throw new NullReferenceException(); }

			try {

				this._doWork(sender, e);

			} catch (CancelOperationException) {
				// Setting e.Cancel makes RunWorkerCompletedEventArgs.Cancelled true, so a stop
				// request is reported as cancelled rather than as an error.
				e.Cancel = true;
			} catch (Exception ex) {
				// Other exception types that ExceptionHelper classifies as cancellation are
				// treated the same as CancelOperationException.
				if (ExceptionHelper.IsCancelOperationException(ex)) {
					e.Cancel = true;
				} else {
					LogCentral.Current.LogError("Error in AsyncRenderGuiBinder.DoWork().", ex);
					// The rethrow keeps the stack trace. BackgroundWorker passes the exception to
					// the completed handler as e.Error.
					throw;
				}
			} finally {
				LogCentral.Current.LogInfo("Finished AsyncRenderGuiBinder.DoWork().");
			}

		}

		#endregion

		#region ProgressChanged

		/// <summary>
		/// backgroundworker_ProgressChanged
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Argumente</param>
		private void backgroundworker_ProgressChanged(object sender, ProgressChangedEventArgs e) {

			// ProgressPercentage holds a MethodType code, not a percentage, and UserState holds
			// the payload. BackgroundWorker raises this event on the synchronization context
			// captured by RunWorkerAsync, so the forwarded calls run there.
			MethodType method = (MethodType)e.ProgressPercentage;

			switch (method) {

				case MethodType.LogInfo:
					// The LogInfo code carries every ILogTarget.Log call, whatever its level. The
					// real level travels in the payload.
					var mail = (MethodHelperLogEventArgs)e.UserState;
					_forwardRenderGui.Log(mail.Level, mail.Text);
					break;

				case MethodType.LogWarning:
					var mawa = (MethodHelperLogEventArgs)e.UserState;
					this._forwardRenderGui.LogWarning(mawa.Level, mawa.Text);
					break;

				case MethodType.LogError:
					var maer = (MethodHelperLogEventArgs)e.UserState;
					_forwardRenderGui.LogError(maer.Level, maer.Text);
					break;

				case MethodType.SetProgressText:
					// The "as" casts make a payload of the wrong type arrive as null rather than
					// throw.
					_forwardRenderGui.SetProgressText(e.UserState as string);
					break;

				case MethodType.SetCompleteProgressText:
					_forwardRenderGui.SetCompleteProgressText(e.UserState as string);
					break;

				case MethodType.ShowException:
					_forwardExceptionHandler.ShowException(e.UserState as Exception);
					break;

				case MethodType.SetPageCount:
					// The unboxing cast matches the int that the PageCount setter boxes into
					// UserState.
					this._forwardRenderGui.PageCount = (int)e.UserState;
					break;

				case MethodType.IncPage:
					this._forwardRenderGui.IncPage();
					break;

				case MethodType.OnPublishing:
					this._forwardPublishEvents.OnPublishing((PublishingEventArgs)e.UserState);
					break;

				case MethodType.OnPublished:
					this._forwardPublishEvents.OnPublished((PublishedEventArgs)e.UserState);
					break;

				default:
					// Reached only when a number outside the ten MethodType values is reported.
					throw new Exception(string.Format("Unknown MethodType '{0}'.", method));

			}

		}

		#endregion

		#region RunWorkerCompleted

		/// <summary>
		/// backgroundWorker_RunWorkerCompleted
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Argumente</param>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// Completion goes straight to the caller's handler, which learns of cancellation or
			// failure from e.Cancelled and e.Error.
			if (_runWorkerCompleted == null) { throw new NullReferenceException(); }
			_runWorkerCompleted(sender, e);
		}

		#endregion

		#region CheckThrowCancel

		/// <summary>
		/// CheckThrowCancel
		/// </summary>
		private void checkThrowCancel() {
			// Before Process has created a worker there is nothing to cancel, so the check passes
			// silently.
			if (this._backgroundWorker != null
				&& this._backgroundWorker.CancellationPending) {
				var ex = new CancelOperationException(Resources.Str_StopProcessingException_Ctor_Text);
				// Marks the exception as caused by a stop request so that handlers inspecting Data
				// can tell it apart.
				ex.Data["CancelPressed"] = true;
				throw ex;
			}
		}

		#endregion

		#endregion

		#region IRenderGui members

		int IRenderGui.PageCount {
			// The setter only queues the value. The GUI sees it when the SetPageCount case runs in
			// the ProgressChanged handler.
			set { this._backgroundWorker.ReportProgress((int)MethodType.SetPageCount, value); }
		}

		void IRenderGui.IncPage() {
			this._backgroundWorker.ReportProgress((int)MethodType.IncPage);
		}

		#endregion

		#region IProgressLogTarget members

		/// <summary>
		/// Both IProgressLogTarget and IGuiServices stop checks share checkThrowCancel. The worker
		/// code must call one of them for Cancel to take effect.
		/// </summary>
		void IProgressLogTarget.CheckAsyncStopProcessing() {
			this.checkThrowCancel();
		}

		void IProgressLogTarget.SetProgressText(string text) {
			_backgroundWorker.ReportProgress((int)MethodType.SetProgressText, text);
		}

		void IProgressLogTarget.SetCompleteProgressText(string text) {
			_backgroundWorker.ReportProgress((int)MethodType.SetCompleteProgressText, text);
		}

		IProgressLogTargetUser IProgressLogTarget.User {
			// User is forwarded directly on the calling thread, not marshalled through
			// ReportProgress.
			get { return _forwardRenderGui.User; }
			set { _forwardRenderGui.User = value; }
		}

		#endregion

		#region Helper Type

		/// <summary>
		/// The ordinal values 0 to 9 are what ReportProgress carries as its percentage argument.
		/// </summary>
		private enum MethodType {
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
		}

		private sealed class MethodHelperLogEventArgs : EventArgs {
			public readonly LogLevel Level;
			public readonly string Text;
			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="text">text</param>
			/// <remarks>
			/// Level = LogLevel.Information
			/// </remarks>
			public MethodHelperLogEventArgs(string text) {
				// The single-argument constructor always uses LogLevel.Info. It serves the
				// ILogTargetSimple members and AlertWarning.
				this.Level = LogLevel.Info;
				this.Text = text;
			}

			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="level">Level</param>
			/// <param name="text">text</param>
			public MethodHelperLogEventArgs(LogLevel level, string text) {
				this.Level = level;
				this.Text = text;
			}
		}

		#endregion

		#region ILogTarget members

		void ILogTarget.Log(LogLevel level, string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogInfo, new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.LogError(LogLevel level, string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogError, new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.LogWarning(LogLevel level, string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.WriteLogToFile() {
			// WriteLogToFile and the AutoBreak setter call the target directly on the calling
			// thread.
			this._forwardRenderGui.WriteLogToFile();
		}

		bool ILogTarget.AutoBreak { set { this._forwardRenderGui.AutoBreak = value; } }

		public void AlertWarning(string text) {
			// Routed like a warning but with level Info. For example, AlertWarning("x") ends up as
			// LogWarning(LogLevel.Info, "x") on the forward target.
			_backgroundWorker.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(text));
		}

		#endregion

		#region ILogTargetSimple members

		void ILogTargetSimple.Log(string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogInfo, new MethodHelperLogEventArgs(text));
		}

		void ILogTargetSimple.LogError(string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogError, new MethodHelperLogEventArgs(text));
		}

		void ILogTargetSimple.LogWarning(string text) {
			_backgroundWorker.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(text));
		}

		#endregion

		#region IExceptionHandler members

		void IExceptionHandler.ShowException(Exception exception) {
			_backgroundWorker.ReportProgress((int)MethodType.ShowException, exception);
		}

		#endregion

		#region IGuiServices members

		IExceptionHandler IGuiServices.ExceptionHandler { get { return _forwardGuiServices.ExceptionHandler; } }
		/// <summary>
		/// Always returns the current MainHost, not the configured IGuiServices target.
		/// </summary>
		public IMessageBoxProvider MessageBoxProvider { get { return MainHost.Current; } }

		void IGuiServices.CheckAsyncStopProcessing() {
			this.checkThrowCancel();
		}

		#endregion

		#region IPublishEvents members

		void IPublishEvents.OnPublishing(PublishingEventArgs args) {
			_backgroundWorker.ReportProgress((int)MethodType.OnPublishing, args);
		}

		void IPublishEvents.OnPublished(PublishedEventArgs args) {
			_backgroundWorker.ReportProgress((int)MethodType.OnPublished, args);
		}

		#endregion

		#region Publics

		/// <summary>
		/// Prozess starten
		/// </summary>
		/// <param name="doWork">DoWork Event Handler</param>
		/// <param name="runWorkerCompleted">RunWorkerCompletedEvent Handler</param>
		public void Process(DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted) {

			// Each call builds and starts a new worker. Configure must already have supplied the
			// forward targets used by ProgressChanged.
			this._doWork = doWork;
			this._runWorkerCompleted = runWorkerCompleted;

			this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
			// Without these flags, ReportProgress and CancelAsync would throw
			// InvalidOperationException.
			this._backgroundWorker.WorkerReportsProgress = true;
			this._backgroundWorker.WorkerSupportsCancellation = true;
			this._backgroundWorker.DoWork += this.backgroundWorker_DoWork;
			this._backgroundWorker.ProgressChanged += this.backgroundworker_ProgressChanged;
			this._backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;

			// Start
			this._backgroundWorker.RunWorkerAsync();

		}

		/// <summary>
		/// Cancel
		/// </summary>
		/// <param name="waitTime">waitTime</param>
		/// <remarks>
		/// waitTime: TimeSpan.MaxValue oder 0: Bis Erfolg, Fehler oder Abbruch!
		/// </remarks>
		public void Cancel(TimeSpan waitTime) {

			// Vars
			if (this._backgroundWorker == null) { throw new NullReferenceException(); }

			// An idle worker leaves Canceled unchanged.
			if (this._backgroundWorker != null
				&& this._backgroundWorker.IsBusy) {

				// Send Cancel
				this._backgroundWorker.CancelAsync();

				// Wait
				if (waitTime >= TimeSpan.Zero) {
					// A negative waitTime skips waiting entirely, but Canceled is still set.
					DateTime startTime = System.DateTime.Now;
					DateTime endTime;
					if (waitTime == TimeSpan.Zero
						|| waitTime == TimeSpan.MaxValue) {
						// Zero and MaxValue mean waiting without limit. Adding TimeSpan.MaxValue
						// to a DateTime would throw, so DateTime.MaxValue is used as the end time.
						endTime = DateTime.MaxValue;
					} else {
						endTime = startTime + waitTime;
					}
					DateTime now = DateTime.Now;
					while (this._backgroundWorker.IsBusy) {
						now = System.DateTime.Now;
						// For example, with waitTime of two seconds the loop stops once the worker
						// is idle or two seconds have passed, checked about every 100 ms.
						if (now > endTime) { break; }
						// Pumps the message loop so that posted ProgressChanged and
						// RunWorkerCompleted callbacks can run while this thread waits.
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);
					}
				}

				// Set once cancellation has been requested, even if the wait timed out with the
				// worker still busy.
				this.Canceled = true;

			}

		}

		/// <summary>
		/// Canceled?
		/// </summary>
		public bool Canceled {
			get;
			private set;
		}

		#endregion

	}

	#endregion

}
