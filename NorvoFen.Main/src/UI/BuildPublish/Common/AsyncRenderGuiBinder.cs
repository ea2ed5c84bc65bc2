/*
 * Runs a caller-supplied work routine on a BackgroundWorker and stands in for the GUI-side log,
 * progress, exception, publish-event and plug-in host objects while it runs. Configure stores the
 * real targets, and then Process starts the worker. Calls the work makes through this object's
 * interfaces are packed into ReportProgress, with a MethodType value as the percentage and the
 * argument as user state. _bw_ProgressChanged then unpacks them onto the forwarded targets. A
 * cancellation check throws a CancelOperationException, which the DoWork wrapper turns into a
 * cancelled result, while lookup, user, file-log and event members call the forwarded objects
 * directly on the calling thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.PlugInConnector;
using NorvoFen.RuntimeBusinessLogic.Code.Gui;
using NorvoFen.RuntimeBusinessLogic.Code.Publishing;
using NorvoFen.RuntimeBusinessLogic.Code.Rendering;
using NorvoFen.RuntimeBusinessLogic.Code.Sys;

namespace NorvoFen.Main.UI.BuildPublish.Common
{
    public sealed class AsyncRenderGuiBinder : IRenderGui, IProgressLogTarget, ILogTargetAdvanced, ILogTarget, ILogTargetSimple, IExceptionHandler, IGuiServices, IPublishEvents, IPlugInHost
	{
        #region Member Variables

		/// <summary>
		/// These are the real targets set by Configure, and every marshaled or forwarded call ends
		/// at one of them, so Configure must run before Process.
		/// </summary>
		private IRenderGui _forwardRenderGui;
        private IExceptionHandler _forwardExceptionHandler;
        private IGuiServices _forwardGuiServices;
        private IPublishEvents _forwardPublishEvents;
        private IPlugInHost _forwardPlugInHost;

		/// <summary>
		/// This is the worker of the current run, and each Process call replaces it. Cancel and
		/// every member that uses ReportProgress dereference it, so they need Process to have run
		/// first.
		/// </summary>
		private BackgroundWorker _bw;
        private DoWorkEventHandler _doWork;
        private RunWorkerCompletedEventHandler _runWorkerCompleted;

		/// <summary>
		/// Cancel sets this only after a busy worker has fully stopped, and Process clears it.
		/// </summary>
		private bool _canceled;

		#endregion

		#region Configure / Process / Cancel / properties
		
		public void Configure
            (IRenderGui forwardRenderGui
            , IExceptionHandler forwardExceptionHandler
            , IGuiServices forwardGuiServices
            , IPublishEvents forwardPublishEvents
            , IPlugInHost forwardPlugInHost)
		{
			_forwardRenderGui = forwardRenderGui;
            _forwardExceptionHandler = forwardExceptionHandler;
            _forwardGuiServices = forwardGuiServices;
            _forwardPublishEvents = forwardPublishEvents;
            _forwardPlugInHost = forwardPlugInHost;
		}

        /// <summary>
        /// A new worker is built on each call. ProgressChanged and RunWorkerCompleted are raised
        /// through the synchronization context that is current when RunWorkerAsync runs, so the
        /// forwarded GUI calls land on whichever thread calls this.
        /// </summary>
        public void Process
            (DoWorkEventHandler doWork
            , RunWorkerCompletedEventHandler runWorkerCompleted)
		{
            _doWork = doWork;
            _runWorkerCompleted = runWorkerCompleted;
			_canceled = false;

			// ReportProgress throws unless WorkerReportsProgress is true, and every marshaled call
			// uses it. CancelAsync in Cancel likewise requires cancellation support.
			_bw = new BackgroundWorker
                {
                    WorkerReportsProgress = true
                    , WorkerSupportsCancellation = true
                };

			_bw.DoWork += _bw_DoWork;
			_bw.ProgressChanged += _bw_ProgressChanged;
			_bw.RunWorkerCompleted += _bw_RunWorkerCompleted;

			// start
			_bw.RunWorkerAsync();
		}
				
		/// <summary>
		/// Blocks the caller until a running worker has stopped. If nothing is running it returns
		/// at once, and Canceled keeps its value.
		/// </summary>
		public void Cancel()
		{
			// cancel if we are busy
			if (_bw.IsBusy)
			{
				// CancelAsync only raises CancellationPending, so the work stops when it next
				// calls a CheckAsyncStopProcessing member. The loop pumps messages because the
				// worker's completion is posted to this thread's message queue, and IsBusy stays
				// true until that completion is handled.
				_bw.CancelAsync();

				// wait until we are ready
				while (_bw.IsBusy)
				{
					// give Windows the chance to process
					Application.DoEvents();
					// wait 10th second
					System.Threading.Thread.Sleep(100);
				}

				_canceled = true;
			}
		}

		public bool Canceled
		{
			get { return _canceled; }
		}
		#endregion

		#region Background worker

		/// <summary>
		/// Runs on the worker thread. A CancelOperationException from the work, such as the one
		/// from checkThrowCancel, becomes a cancelled result. Any other exception is logged and
		/// rethrown, and BackgroundWorker hands it to the completed handler as Error.
		/// </summary>
		private void _bw_DoWork(object sender, DoWorkEventArgs e)
		{
			LogCentral.Current.LogInfo("Started AsyncRenderGuiBinder.DoWork().");

			try
			{
                _doWork(sender, e); // call high-level logic
			}
			catch (CancelOperationException)
			{
                e.Cancel = true;
			}
            catch (Exception x)
			{
				LogCentral.Current.LogError("Error in AsyncRenderGuiBinder.DoWork().", x);
				throw;
			}
			finally
			{
				LogCentral.Current.LogInfo("Finished AsyncRenderGuiBinder.DoWork().");
			}
		}

        /// <summary>
        /// Each value travels as the ReportProgress percentage and is cast back in
        /// _bw_ProgressChanged to pick the forwarded call. For example, IncPage is sent as 7.
        /// </summary>
        private enum MethodType
		{
			LogInfo
			, LogWarning
			, LogError
			, SetProgressText
			, SetCompleteProgressText
			, ShowException
			, SetPageCount
			, IncPage
			, OnPublishing
			, OnPublished
		}

        /// <summary>
        /// Carries the payload for the three log kinds. The text-only constructor supplies
        /// LogLevel.Normal, which is the level the simple, alert and plug-in log calls end up with.
        /// </summary>
        private sealed class MethodHelperLogEventArgs : EventArgs
		{
            public readonly LogLevel Level;
            public readonly string Text;

			public MethodHelperLogEventArgs(string text)
			{
                Level = LogLevel.Normal;
				Text = text;
			}

			public MethodHelperLogEventArgs(LogLevel level, string text)
			{
				Level = level;
				Text = text;
			}
		}

		/// <summary>
		/// Decodes the call kind and its argument on the starting thread. A value with no case is
		/// ignored, and a wrongly typed text or exception payload arrives as null through as. The
		/// log, page-count and publish payloads are hard casts that throw on a mismatch.
		/// </summary>
		private void _bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			var type = (MethodType)e.ProgressPercentage;

			switch (type)
			{
				case MethodType.LogInfo:
					var argsInfo = (MethodHelperLogEventArgs)e.UserState;
					_forwardRenderGui.Log(argsInfo.Level, argsInfo.Text);
					break;

				case MethodType.LogWarning:
					var argsWarning = (MethodHelperLogEventArgs)e.UserState;
					_forwardRenderGui.LogWarning(argsWarning.Level, argsWarning.Text);
					break;

				case MethodType.LogError:
					var argsError = (MethodHelperLogEventArgs) e.UserState;
					_forwardRenderGui.LogError(argsError.Level, argsError.Text);
					break;

				case MethodType.SetProgressText:
					_forwardRenderGui.SetProgressText(e.UserState as string);
					break;

				case MethodType.SetCompleteProgressText:
					_forwardRenderGui.SetCompleteProgressText(e.UserState as string);
					break;

				case MethodType.ShowException:
					_forwardExceptionHandler.ShowException(e.UserState as Exception);
					break;

				case MethodType.SetPageCount:
					// Unboxes the int sent by the PageCount setter. For example, PageCount = 42 is
					// sent as ReportProgress(6, 42) and arrives here as 42.
					_forwardRenderGui.PageCount = (int) e.UserState;
					break;

				case MethodType.IncPage:
					_forwardRenderGui.IncPage();
					break;

				case MethodType.OnPublishing:
					_forwardPublishEvents.OnPublishing((PublishingEventArgs)e.UserState);
					break;

				case MethodType.OnPublished:
					_forwardPublishEvents.OnPublished((PublishedEventArgs) e.UserState);
					break;
			}
		}

		// runs in main UI thread
		private void _bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // Passes the worker's sender and arguments through unchanged, so Cancelled (set by the
            // DoWork wrapper) and Error reach the caller's handler.
            _runWorkerCompleted(sender, e); // call high-level logic	
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Throws only while a cancellation requested through Cancel is pending, and does nothing
		/// before any worker exists. All three stop-processing check members end here.
		/// </summary>
		private void checkThrowCancel()
		{
			if (_bw != null && _bw.CancellationPending)
			{
				throwStopProcessingException();
			}
		}

		private static void throwStopProcessingException()
		{
			Exception x = new CancelOperationException(Resources.Str_StopProcessingException_Ctor_Text);
			x.Data["CancelPressed"] = true;
			throw x;
		}
		#endregion

		#region IRenderGui Members

		/// <summary>
		/// The setter only queues the value, so the forwarded PageCount is set later on the
		/// starting thread, not before this returns.
		/// </summary>
		int IRenderGui.PageCount
		{
			set { _bw.ReportProgress((int)MethodType.SetPageCount, value); }
		}

		void IRenderGui.IncPage()
		{
			_bw.ReportProgress((int)MethodType.IncPage);
		}

		/// <summary>
		/// Returns the forwarded render GUI's host rather than this binder, so calls made through
		/// that host are not marshaled.
		/// </summary>
		IPlugInHost IRenderGui.PlugInHost { get { return _forwardRenderGui.PlugInHost; } }

        #endregion

		#region IProgressLogTarget Members

		void IProgressLogTarget.CheckAsyncStopProcessing()
		{
			checkThrowCancel();
		}
		
		void IProgressLogTarget.SetProgressText(string text)
		{
			_bw.ReportProgress((int)MethodType.SetProgressText, text);
		}

		void IProgressLogTarget.SetCompleteProgressText(string text)
		{
			_bw.ReportProgress((int)MethodType.SetCompleteProgressText, text);
		}

		IProgressLogTargetUser IProgressLogTarget.User
		{
            get { return _forwardRenderGui.User; }
            set { _forwardRenderGui.User = value; } // NOTE: ignore doing this thread-safe
		}

        #endregion

        #region ILogTargetAdvanced Members

		/// <summary>
		/// An alert is shown as a warning at LogLevel.Normal, through the same path as LogWarning.
		/// </summary>
		void ILogTargetAdvanced.AlertWarning(string text)
		{
			_bw.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(text));
		}

        #endregion
		
		#region ILogTarget Members

		void ILogTarget.Log(LogLevel level, string text)
		{
			_bw.ReportProgress((int)MethodType.LogInfo, new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.LogError(LogLevel level, string text)
		{
			_bw.ReportProgress((int)MethodType.LogError,  new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.LogWarning(LogLevel level, string text)
		{
			_bw.ReportProgress((int)MethodType.LogWarning,  new MethodHelperLogEventArgs(level, text));
		}

		void ILogTarget.WriteLogToFile()
		{
            _forwardRenderGui.WriteLogToFile(); // NOTE: ignore doing this thread-safe
		}

		bool ILogTarget.AutoBreak
		{
            set { _forwardRenderGui.AutoBreak = value; } // NOTE: ignore doing this thread-safe
		}

		#endregion

		#region ILogTarget Simple Members

		void ILogTargetSimple.Log(string text)
		{
			_bw.ReportProgress((int)MethodType.LogInfo, new MethodHelperLogEventArgs(text));
		}

        void ILogTargetSimple.LogError(string text)
        {
			_bw.ReportProgress((int)MethodType.LogError, new MethodHelperLogEventArgs(text));
		}

		void ILogTargetSimple.LogWarning(string text)
		{
			_bw.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(text));
		}

		#endregion

        #region IExceptionHandler Members

        void IExceptionHandler.ShowException(Exception x)
		{
            _bw.ReportProgress((int)MethodType.ShowException, x);
		}

        #endregion

		#region IGuiServices Members

		/// <summary>
		/// Returns the forwarded handler itself rather than this binder, so exceptions shown
		/// through it skip ReportProgress.
		/// </summary>
		IExceptionHandler IGuiServices.ExceptionHandler
		{
			get { return _forwardGuiServices.ExceptionHandler; }
		}

		IMessageBoxProvider IGuiServices.MessageBoxProvider
		{
            // Takes the application host's current instance instead of the forwarded services'
            // provider.
            get { return Host.Current; }
		}

		void IGuiServices.CheckAsyncStopProcessing()
		{
			checkThrowCancel();
        }
        #endregion

		#region IPublishEvents Members

		void IPublishEvents.OnPublishing(PublishingEventArgs args)
		{
			_bw.ReportProgress((int)MethodType.OnPublishing, args);
		}

		void IPublishEvents.OnPublished(PublishedEventArgs args)
		{
			_bw.ReportProgress((int)MethodType.OnPublished, args);
		}

        #endregion

        #region IPlugInHost Members

        void IPlugInHost.Log(string text)
		{
			_bw.ReportProgress((int)MethodType.LogInfo, new MethodHelperLogEventArgs(text));
		}

		void IPlugInHost.LogWarning(string text)
		{
			_bw.ReportProgress((int)MethodType.LogWarning, new MethodHelperLogEventArgs(text));
        }

		void IPlugInHost.LogError(string text)
		{
			_bw.ReportProgress((int)MethodType.LogError, new MethodHelperLogEventArgs(text));
		}

		void IPlugInHost.CheckAsynchronousStopProcessing()
		{
			checkThrowCancel();
		}

		/// <summary>
		/// This and the other lookup and execution members below call the forwarded host directly
		/// on whatever thread calls them.
		/// </summary>
		object IPlugInHost.GetObjectByType(string typeName)
		{
			return _forwardPlugInHost.GetObjectByType(typeName);
        }

		object IPlugInHost.GetObjectByType(Type type)
		{
			return _forwardPlugInHost.GetObjectByType(type);
		}

		object IPlugInHost.GetObjectByName(string name)
        {
			return _forwardPlugInHost.GetObjectByName(name);
		}

		/// <summary>
		/// Subscriptions go straight to the forwarded host, so its handlers run on whatever thread
		/// that host raises the event.
		/// </summary>
		event EventHandler<HostStateChangedEventArgs> IPlugInHost.StateChanged
		{
			add { _forwardPlugInHost.StateChanged += value; }
			remove { _forwardPlugInHost.StateChanged -= value; }
		}

        object IPlugInHost.ExecuteMethod(string methodName, params object[] arguments)
        {
			return _forwardPlugInHost.ExecuteMethod(methodName, arguments);
		}

        #endregion
    }
}
