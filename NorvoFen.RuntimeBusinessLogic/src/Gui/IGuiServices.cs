namespace NorvoFen.RuntimeBusinessLogic.Gui
{
	/// <summary>
	/// What a long running job (build, publish) needs from the window that runs it.
	/// </summary>
	public interface IGuiServices
	{
		IExceptionHandler ExceptionHandler { get; }

		/// <summary>
		/// Throws an <see cref="System.OperationCanceledException"/> when the user stopped the job.
		/// </summary>
		void CheckAsyncStopProcessing();
	}
}
