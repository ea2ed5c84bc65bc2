namespace NorvoFen.RuntimeGui.Progress
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using EltaTor.WinForms.Common;

	/// <summary>
	/// What a <see cref="BackgroundWorkerLongProgressGui"/> runs and how it shows its progress.
	/// </summary>
	public class BackgroundWorkerLongProgressGuiParameters
	{
		/// <summary>
		/// Short jobs finish before the progress window would show; this is how long it waits.
		/// </summary>
		public static readonly TimeSpan DefaultShowDelay = TimeSpan.FromMilliseconds(500);

		public BackgroundWorkerLongProgressGuiParameters()
		{
			CallAsynchronWithGui = true;
			CancellationMode = ProgressCancellationMode.NoCancel;
		}

		/// <summary>The work; its sender is the <see cref="BackgroundWorkerLongProgress"/>.</summary>
		public DoWorkEventHandler Worker { get; set; }

		/// <summary>Called on the calling thread for each ReportProgress of the worker.</summary>
		public ProgressChangedEventHandler ProgressChanged { get; set; }

		/// <summary>Called on the calling thread when the work has ended.</summary>
		public RunWorkerCompletedEventHandler RunWorkerCompleted { get; set; }

		public IWin32Window OwnerForm { get; set; }

		public ProgressCancellationMode CancellationMode { get; set; }

		/// <summary>The progress window shows only when the work takes longer than this.</summary>
		public TimeSpan ShowIfWorksLongerThan { get; set; }

		/// <summary>The text in the progress window.</summary>
		public string Text { get; set; }

		/// <summary>
		/// False runs the worker directly on the calling thread, without a progress window.
		/// </summary>
		public bool CallAsynchronWithGui { get; set; }

		public object Argument { get; set; }

		/// <summary>
		/// Called when the user presses cancel. Null as the answer (or no callback) asks the
		/// worker to stop; <see cref="ProgressCancellationMode.NoCancel"/> lets it go on.
		/// </summary>
		public Func<ProgressCancellationMode?> CancelButtonClicked { get; set; }

		/// <summary>
		/// True hands a cancel exception of the worker on to the caller; else a cancelled job
		/// just ends. Other errors are always handed on.
		/// </summary>
		public bool WantForwardCancelExceptions { get; set; }

		/// <summary>The application host the job runs for.</summary>
		public object Host { get; set; }

		/// <summary>Shows the wait cursor while the job runs.</summary>
		public bool UseWaitCursor { get; set; }

		public WaitCursorOption WaitCursorOption { get; set; }

		/// <summary>False leaves the text out of the progress window.</summary>
		public bool TextVisible { get; set; } = true;
	}
}
