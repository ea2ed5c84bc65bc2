namespace NorvoFen.RuntimeBase.Logging
{
	/// <summary>
	/// Shows the progress of a long running job (build, publish) and lets the user stop it.
	/// </summary>
	public interface IProgressLogTarget
	{
		void SetProgressText(string text);

		/// <summary>
		/// The text shown when the job is done.
		/// </summary>
		void SetCompleteProgressText(string text);

		/// <summary>
		/// Throws an <see cref="System.OperationCanceledException"/> when the user stopped the job.
		/// </summary>
		void CheckAsyncStopProcessing();

		/// <summary>
		/// Who started the job, null when no user did.
		/// </summary>
		IProgressLogTargetUser User { get; set; }
	}

	public interface IProgressLogTargetUser
	{
		/// <summary>
		/// The progress window stays open when the job is done, so that the user can read the log.
		/// </summary>
		bool KeepOutputWindowOpenAtEnd { get; }
	}
}
