namespace NorvoFen.RuntimeGui.Progress
{
	using System.ComponentModel;
	using EltaTor.Common.IO;

	/// <summary>
	/// The worker that a <see cref="BackgroundWorkerLongProgressGui"/> runs; it is the sender the
	/// work gets, and tells the progress window what to show.
	/// </summary>
	public class BackgroundWorkerLongProgress : BackgroundWorker
	{
		private readonly BackgroundWorkerLongProgressGuiParameters _parameters;

		internal BackgroundWorkerLongProgress(BackgroundWorkerLongProgressGuiParameters parameters)
		{
			_parameters = parameters;
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = parameters.CancellationMode != ProgressCancellationMode.NoCancel;
			ProgressText = parameters.Text;
		}

		/// <summary>The progress window, or null while it is not shown.</summary>
		public BackgroundWorkerLongProgressForm OwningForm { get; internal set; }

		/// <summary>The text the progress window shows.</summary>
		public string ProgressText { get; private set; }

		public void SetProgressText(string text)
		{
			ProgressText = text;
			OwningForm?.SetProgressText(text);
		}

		public void EnableCancelButton()
		{
			WorkerSupportsCancellation = true;
			OwningForm?.SetCancelButtonEnabled(true);
		}

		public void DisableCancelButton()
		{
			OwningForm?.SetCancelButtonEnabled(false);
		}

		/// <summary>
		/// Makes the progress window invisible while another dialog is shown (from the UI thread); it
		/// stays open, so the work goes on. <see cref="ForceShowOwningForm"/> shows it again.
		/// </summary>
		public void ForceHideOwningForm()
		{
			if (OwningForm != null) OwningForm.Opacity = 0;
		}

		public void ForceShowOwningForm()
		{
			if (OwningForm != null) OwningForm.Opacity = 1;
		}

		/// <summary>
		/// A <see cref="Cancelable"/> for long running operations: it cancels once the user pressed
		/// cancel, and shows a text state as the progress text.
		/// </summary>
		public Cancelable GetCancelable()
		{
			return new Cancelable(state =>
			{
				if (state is string text)
				{
					SetProgressText(text);
				}

				return CancellationPending ? CancelMode.Cancel : CancelMode.Continue;
			});
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			_parameters.Worker?.Invoke(this, e);
		}
	}
}
