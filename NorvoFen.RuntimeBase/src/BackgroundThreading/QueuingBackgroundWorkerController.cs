namespace NorvoFen.RuntimeBase.BackgroundThreading
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBase.AppHost;

	/// <summary>
	/// Runs a dialog's background jobs one after another: a job started while another runs waits
	/// for it. The callbacks of a job run on the thread that started it (the GUI thread): after
	/// the work exactly one of completed, error or cancelled, then any-outcome.
	/// </summary>
	public sealed class QueuingBackgroundWorkerController
	{
		private readonly RuntimeBaseHost _host;
		private readonly Queue<Job> _queue = new Queue<Job>();
		private BackgroundWorker _current;
		private Action _onCancelledCompleted;

		/// <param name="host">Told about the errors of jobs that want them shown.</param>
		public QueuingBackgroundWorkerController(RuntimeBaseHost host)
		{
			_host = host;
		}

		/// <summary>
		/// True while a job runs or waits.
		/// </summary>
		public bool IsBusy => _current != null || _queue.Count > 0;

		public void RunWorkerAsync(
			Action<BackgroundWorker, DoWorkEventArgs> doWork,
			Action<BackgroundWorker, ProgressChangedEventArgs> progressChanged,
			Action<BackgroundWorker, RunWorkerCompletedEventArgs> runWorkerCompleted,
			Action<BackgroundWorker, RunWorkerCompletedEventArgs> error,
			Action<BackgroundWorker, RunWorkerCompletedEventArgs> cancelled,
			Action<BackgroundWorker, RunWorkerCompletedEventArgs> anyOutcome,
			object argument = null,
			bool showError = false)
		{
			_queue.Enqueue(new Job
			{
				DoWork = doWork,
				ProgressChanged = progressChanged,
				Completed = runWorkerCompleted,
				Error = error,
				Cancelled = cancelled,
				AnyOutcome = anyOutcome,
				Argument = argument,
				ShowError = showError
			});
			if (_current == null) startNext();
		}

		/// <summary>
		/// Cancels the running job; the callback runs once it stopped (at once when none runs).
		/// </summary>
		public void CancelAsync(Action onCancelledCompleted = null)
		{
			if (_current == null)
			{
				onCancelledCompleted?.Invoke();
				return;
			}

			_onCancelledCompleted += onCancelledCompleted;
			_current.CancelAsync();
		}

		/// <summary>
		/// Drops the waiting jobs and cancels the running one.
		/// </summary>
		public void CancelAllAsync()
		{
			_queue.Clear();
			CancelAsync();
		}

		private void startNext()
		{
			if (_queue.Count == 0) return;

			var job = _queue.Dequeue();
			var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			_current = worker;

			worker.DoWork += (sender, e) =>
			{
				job.DoWork?.Invoke(worker, e);
				if (worker.CancellationPending) e.Cancel = true;
			};
			worker.ProgressChanged += (sender, e) => job.ProgressChanged?.Invoke(worker, e);
			worker.RunWorkerCompleted += (sender, e) =>
			{
				try
				{
					if (e.Cancelled || e.Error != null && CancelHelper.IsOperationCanceledException(e.Error))
					{
						job.Cancelled?.Invoke(worker, e);
					}
					else if (e.Error != null)
					{
						job.Error?.Invoke(worker, e);
						if (job.ShowError) _host?.NotifyAboutException(e.Error);
					}
					else
					{
						job.Completed?.Invoke(worker, e);
					}
					job.AnyOutcome?.Invoke(worker, e);
				}
				finally
				{
					_current = null;
					worker.Dispose();

					var onCancelledCompleted = _onCancelledCompleted;
					_onCancelledCompleted = null;
					onCancelledCompleted?.Invoke();

					startNext();
				}
			};
			worker.RunWorkerAsync(job.Argument);
		}

		private sealed class Job
		{
			public Action<BackgroundWorker, DoWorkEventArgs> DoWork;
			public Action<BackgroundWorker, ProgressChangedEventArgs> ProgressChanged;
			public Action<BackgroundWorker, RunWorkerCompletedEventArgs> Completed;
			public Action<BackgroundWorker, RunWorkerCompletedEventArgs> Error;
			public Action<BackgroundWorker, RunWorkerCompletedEventArgs> Cancelled;
			public Action<BackgroundWorker, RunWorkerCompletedEventArgs> AnyOutcome;
			public object Argument;
			public bool ShowError;
		}
	}
}
