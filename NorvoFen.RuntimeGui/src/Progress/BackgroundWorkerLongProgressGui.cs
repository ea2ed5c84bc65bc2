/*
 * Runs a job to its end inside the constructor, either directly on the calling thread or on a
 * BackgroundWorker while this thread keeps pumping its messages. The async path shares one
 * ManualResetEvent between the completion handler, the pumping loop and the progress window's
 * timer. Once the job has ended, the stored completion args go to the RunWorkerCompleted callback,
 * or the error is rethrown. Dispose the object only after the constructor has returned.
 */
namespace NorvoFen.RuntimeGui.Progress
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	using System.Windows.Forms;
	using EltaTor.WinForms.Common;
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// Runs a long job: constructing it runs the worker to its end, keeping the calling window
	/// responsive, and shows a progress window when the job takes longer than
	/// <see cref="BackgroundWorkerLongProgressGuiParameters.ShowIfWorksLongerThan"/>.
	/// An error of the worker is handed to RunWorkerCompleted, or thrown when there is none.
	/// </summary>
	public sealed class BackgroundWorkerLongProgressGui : IDisposable
	{
		private readonly BackgroundWorkerLongProgressGuiParameters _parameters;
		private readonly BackgroundWorkerLongProgress _worker;
		/// <summary>
		/// Set once, by RunWorkerCompleted; polled by the pumping loop and by the progress window
		/// to close itself.
		/// </summary>
		private readonly ManualResetEvent _done = new ManualResetEvent(false);
		private RunWorkerCompletedEventArgs _result;

		public BackgroundWorkerLongProgressGui(object host, DoWorkEventHandler worker, ProgressChangedEventHandler progressChanged)
			: this(new BackgroundWorkerLongProgressGuiParameters
			{
				Worker = worker,
				ProgressChanged = progressChanged,
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				CancellationMode = ProgressCancellationMode.CancelAsync,
				OwnerForm = Form.ActiveForm
			})
		{
		}

		public BackgroundWorkerLongProgressGui(object host, DoWorkEventHandler worker, ProgressChangedEventHandler progressChanged, ProgressCancellationMode cancellationMode)
			: this(new BackgroundWorkerLongProgressGuiParameters
			{
				Worker = worker,
				ProgressChanged = progressChanged,
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				CancellationMode = cancellationMode,
				OwnerForm = Form.ActiveForm
			})
		{
		}

		public BackgroundWorkerLongProgressGui(BackgroundWorkerLongProgressGuiParameters parameters)
		{
			_parameters = parameters;
			_worker = new BackgroundWorkerLongProgress(parameters);

			// A null resource is allowed in using, so without the wait cursor nothing is disposed;
			// the cursor ends before the completion callback runs.
			using (parameters.UseWaitCursor ? new WaitCursor(parameters.OwnerForm, parameters.WaitCursorOption) : null)
			{
				if (parameters.CallAsynchronWithGui)
				{
					runAsynchron();
				}
				else
				{
					runSynchron();
				}
			}

			_parameters.RunWorkerCompleted?.Invoke(_worker, _result);
			// With no callback, an OperationCanceledException is swallowed unless
			// WantForwardCancelExceptions is set; any other error is rethrown with its stack
			// trace.
			if (_parameters.RunWorkerCompleted == null && _result.Error != null &&
				(_parameters.WantForwardCancelExceptions || !_result.Error.IsOperationCanceledException()))
			{
				ExceptionDispatchInfo.Capture(_result.Error).Throw();
			}
		}

		/// <summary>What the worker put into DoWorkEventArgs.Result.</summary>
		public object Result => _result.Error == null && !_result.Cancelled ? _result.Result : null;

		public bool Cancelled => _result.Cancelled;

		private void runSynchron()
		{
			var args = new DoWorkEventArgs(_parameters.Argument);
			Exception error = null;
			_worker.ProgressChanged += (s, e) => _parameters.ProgressChanged?.Invoke(s, e);
			try
			{
				_parameters.Worker?.Invoke(_worker, args);
			}
			catch (Exception x)
			{
				error = x;
			}

			// After an error the result is dropped, but the cancel flag is still taken from args.
			_result = new RunWorkerCompletedEventArgs(error == null ? args.Result : null, error, args.Cancel);
		}

		private void runAsynchron()
		{
			_worker.ProgressChanged += (s, e) =>
			{
				_worker.OwningForm?.SetProgress(e.ProgressPercentage);
				_parameters.ProgressChanged?.Invoke(s, e);
			};
			_worker.RunWorkerCompleted += (s, e) =>
			{
				_result = e;
				_done.Set();
			};

			_worker.RunWorkerAsync(_parameters.Argument);

			// The completion is posted through this thread's context, to its message queue when it has one.
			var messageLoop = SynchronizationContext.Current != null;
			// Without a context the completion is raised on a pool thread, so a plain wait
			// suffices; with one, a blocking wait would keep the completion from being delivered.
			if (!messageLoop)
			{
				_done.WaitOne();
				return;
			}

			var watch = Stopwatch.StartNew();
			while (!_done.WaitOne(10))
			{
				Application.DoEvents();
				// Checked again so that a job that ended during DoEvents opens no window; with the
				// 500 ms default, a job ending at 300 ms never shows one.
				if (_done.WaitOne(0)) break;

				if (watch.Elapsed >= _parameters.ShowIfWorksLongerThan)
				{
					using (var form = new BackgroundWorkerLongProgressForm(_worker, _parameters, () => _done.WaitOne(0)))
					{
						// Lets the worker's text and cancel-button calls reach the window; cleared
						// afterwards so that later calls reach nothing.
						_worker.OwningForm = form;
						// The modal loop delivers the completion itself, and the window's timer
						// ends the dialog once the event is set.
						form.ShowDialog(_parameters.OwnerForm);
						_worker.OwningForm = null;
					}
				}
			}
		}

		public void Dispose()
		{
			_worker.Dispose();
			_done.Close();
		}
	}
}
