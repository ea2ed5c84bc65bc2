namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.ComponentModel;
	using EltaTor.Common.IO;

	/// <summary>
	/// Lets long running jobs stop when the user cancels them.
	/// </summary>
	public static partial class CancelHelper
	{
		/// <summary>
		/// Throws an <see cref="OperationCanceledException"/> when the given canceller
		/// (a <see cref="Cancelable"/> or a <see cref="BackgroundWorker"/>) asks to stop.
		/// Nothing happens for null.
		/// </summary>
		public static void CheckThrowCancel(this BackgroundWorker worker)
		{
			CheckThrowCancel(worker, null);
		}

		public static void CheckThrowCancel(object cancelable)
		{
			CheckThrowCancel(cancelable, null);
		}

		public static void CheckThrowCancel(object cancelable, object userState)
		{
			switch (cancelable)
			{
				case Cancelable c:
					c.CheckThrowCancel(userState);
					break;
				case BackgroundWorker worker:
					if (worker.WorkerSupportsCancellation && worker.CancellationPending)
					{
						throw new OperationCanceledException();
					}
					break;
			}
		}

		/// <summary>
		/// True when the exception, or one it wraps, tells that the user cancelled.
		/// </summary>
		public static bool IsOperationCanceledException(this Exception exception)
		{
			while (exception != null)
			{
				if (exception is OperationCanceledException)
				{
					return true;
				}

				if (exception is AggregateException aggregate)
				{
					foreach (var inner in aggregate.InnerExceptions)
					{
						if (IsOperationCanceledException(inner)) return true;
					}
					return false;
				}

				exception = exception.InnerException;
			}

			return false;
		}
	}
}
