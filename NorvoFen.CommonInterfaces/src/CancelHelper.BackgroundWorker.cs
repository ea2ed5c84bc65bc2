namespace NorvoFen.CommonInterfaces
{
	using System.ComponentModel;
	using EltaTor.Common.IO;

	public static partial class CancelHelper
	{
		/// <summary>
		/// A <see cref="Cancelable"/> that asks to cancel as soon as the worker has a pending
		/// cancellation, so jobs that poll a <see cref="Cancelable"/> stop with the worker.
		/// </summary>
		public static Cancelable GetCancelable(this BackgroundWorker worker)
		{
			return new Cancelable(o => worker.DecideCancelMode());
		}

		/// <summary>Cancel when the worker has a pending cancellation, else continue.</summary>
		public static CancelMode DecideCancelMode(this BackgroundWorker worker)
		{
			return worker.WorkerSupportsCancellation && worker.CancellationPending
				? CancelMode.Cancel
				: CancelMode.Continue;
		}
	}
}
