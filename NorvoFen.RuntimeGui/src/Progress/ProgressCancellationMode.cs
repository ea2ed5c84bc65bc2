namespace NorvoFen.RuntimeGui.Progress
{
	/// <summary>
	/// Whether the user may stop a long running job from its progress window.
	/// The callers name the two cases under many names; each name stands for one of them.
	/// </summary>
	public enum ProgressCancellationMode
	{
		/// <summary>The progress window shows no cancel button; the job runs to its end.</summary>
		NoCancel = 0,

		/// <summary>The progress window shows a cancel button; pressing it asks the worker to stop
		/// (<see cref="System.ComponentModel.BackgroundWorker.CancellationPending"/>).</summary>
		CancelAsync = 1,

		Default = CancelAsync,

		// Names for "no cancel button".
		NoCancellation = NoCancel,
		NoCancelling = NoCancel,
		NonCancelable = NoCancel,
		NonCancellable = NoCancel,
		NotCancelable = NoCancel,
		NeverCancelable = NoCancel,
		CannotCancel = NoCancel,
		CancellationForbidden = NoCancel,
		CancelButtonHiddenOrDisabled = NoCancel,
		Disabled = NoCancel,
		Disallow = NoCancel,
		Deny = NoCancel,
		DontShow = NoCancel,
		DisableUntilComplete = NoCancel,
		NoRestartAllowed = NoCancel,
		AutomaticPassThrough = NoCancel,
		Overlay = NoCancel,

		// Names for "cancel button, the worker stops when it sees the request".
		Allow = CancelAsync,
		AllowCancel = CancelAsync,
		Allowed = CancelAsync,
		Enabled = CancelAsync,
		Cancel = CancelAsync,
		CANCEL = CancelAsync,
		Cancelable = CancelAsync,
		CanBeCanceled = CancelAsync,
		CancellableByUser = CancelAsync,
		IsUserCancellable = CancelAsync,
		CancelAsynchronously = CancelAsync,
		CancelNormally = CancelAsync,
		CancelOptional = CancelAsync,
		CancelImmediately = CancelAsync,
		InstantCancel = CancelAsync,
		TryCancel = CancelAsync,
		CancelWithConfirmation = CancelAsync,
		CancelWorkerOnCancel = CancelAsync,
		CancelButtonVisible = CancelAsync,
		CancelButtonVisibleAndEnabled = CancelAsync,
		ShowButtonAndCancel = CancelAsync,
		TaskCancelButton = CancelAsync,
		ProcessingDialogWithAbortButton = CancelAsync,
		BothWithCompleteAbort = CancelAsync,
		WithCancelAndPauseButtons = CancelAsync,
		YesTogglePause = CancelAsync,
		UserCancellationRequestHasPriority = CancelAsync,
		CatchCancelNotificationsAndAbortOnFalse = CancelAsync,
		WorkerSupportsCancellation = CancelAsync,
		DefaultByBrowser = CancelAsync,
		Real = CancelAsync,
		UserFallback = CancelAsync,
	}
}
