namespace NorvoFen.RuntimeBusinessLogic.Gui
{
	using System;

	/// <summary>
	/// Shows (or logs) an exception that a long running job met.
	/// </summary>
	public interface IExceptionHandler
	{
		void ShowException(Exception exception);
	}
}
