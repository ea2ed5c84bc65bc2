namespace NorvoFen.RuntimeGui.Progress
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The progress window of a <see cref="BackgroundWorkerLongProgressGui"/>: the progress text,
	/// a progress bar and, where the job may be stopped, a cancel button. It closes itself when
	/// the job has ended.
	/// </summary>
	public class BackgroundWorkerLongProgressForm : Form
	{
		private readonly BackgroundWorkerLongProgress _worker;
		private readonly Func<bool> _isDone;
		private readonly Label _label;
		private readonly ProgressBar _progressBar;
		private readonly Button _cancelButton;
		private readonly Timer _timer;

		internal BackgroundWorkerLongProgressForm(BackgroundWorkerLongProgress worker, BackgroundWorkerLongProgressGuiParameters parameters, Func<bool> isDone)
		{
			_worker = worker;
			_isDone = isDone;

			Text = parameters.Text ?? string.Empty;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = parameters.OwnerForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
			ClientSize = new Size(400, 110);

			_label = new Label { Location = new Point(12, 12), Size = new Size(376, 32), AutoEllipsis = true, Text = worker.ProgressText ?? string.Empty, Visible = parameters.TextVisible };
			_progressBar = new ProgressBar { Location = new Point(12, 48), Size = new Size(376, 18), Style = ProgressBarStyle.Marquee };
			_cancelButton = new Button { Location = new Point(313, 76), Size = new Size(75, 24), Text = "Abbrechen", Visible = worker.WorkerSupportsCancellation };
			_cancelButton.Click += (s, e) =>
			{
				if (parameters.CancelButtonClicked?.Invoke() == ProgressCancellationMode.NoCancel) return;

				_cancelButton.Enabled = false;
				_worker.CancelAsync();
			};
			Controls.AddRange(new Control[] { _label, _progressBar, _cancelButton });

			_timer = new Timer { Interval = 50 };
			_timer.Tick += (s, e) =>
			{
				if (_isDone())
				{
					// Not Close(): a window that another modal window has disabled or deactivated
					// (a progress window opened meanwhile) would ignore it, and then stay open.
					_timer.Stop();
					DialogResult = DialogResult.OK;
				}
			};
			_timer.Start();
		}

		/// <summary>The text shown above the progress bar; may be set from the worker's thread.</summary>
		public string ProgressText
		{
			get => _label.Text;
			set => SetProgressText(value);
		}

		internal void SetProgressText(string text)
		{
			onUiThread(() => _label.Text = text ?? string.Empty);
		}

		internal void SetProgress(int percent)
		{
			if (percent <= 0) return;
			onUiThread(() =>
			{
				_progressBar.Style = ProgressBarStyle.Continuous;
				_progressBar.Value = Math.Max(0, Math.Min(100, percent));
			});
		}

		internal void SetCancelButtonEnabled(bool enabled)
		{
			onUiThread(() =>
			{
				_cancelButton.Visible = _cancelButton.Visible || enabled;
				_cancelButton.Enabled = enabled && !_worker.CancellationPending;
			});
		}

		private void onUiThread(Action action)
		{
			if (IsDisposed || !IsHandleCreated) return;
			if (InvokeRequired)
			{
				BeginInvoke(action);
			}
			else
			{
				action();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
