/*
 * Runs a worker delegate on a background worker behind a long-progress GUI and reports whether the
 * run was cancelled. The worker callback applies the application culture, passes the delegate a
 * cancelable taken from the BackgroundWorker, turns cancellation exceptions into a cancelled flag,
 * and logs and rethrows any other exception. The completion callback rethrows errors that are not
 * cancellations and also records a cancelled run. Both callbacks write to one shared result
 * object, which Process returns once the GUI has been created and disposed in the using block.
 */
using System;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Main.ContentOperations.General
{
	internal static class LongProgressHelper
	{
		public static LongProgressHelperResult Process(
			System.Windows.Forms.Control owner,
			Action<EltaTor.Common.IO.Cancelable> worker,
			NorvoFen.RuntimeGui.Progress.ProgressCancellationMode cancellationMode = NorvoFen.RuntimeGui.Progress.ProgressCancellationMode.DefaultByBrowser,
			bool wantShowDelay = true
		)
		{
			// Captured by both callbacks, so each one updates the same instance; it stays false
			// unless one of them records a cancellation.
			var result = new LongProgressHelperResult { WasCancelled = false };

			var bgwfParameters = new NorvoFen.RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters
			{
				OwnerForm = owner,
				Worker = (_, args) =>
				{
					try
					{
						// Applied inside the worker callback, before the delegate runs, so its
						// culture settings are in place for the delegate's code.
						NorvoFen.Main.AppHost.MainHost.Instance.ApplyCulture();

						var bgw = (System.ComponentModel.BackgroundWorker)_;
						// A null worker is skipped, and the run then ends without being cancelled.
						worker?.Invoke(bgw.GetCancelable());
					}
					catch (OperationCanceledException)
					{
						result.WasCancelled = true;
					}
					catch (Exception ex) when (ex.IsOperationCanceledException())
					{
						result.WasCancelled = true;
					}
					catch (Exception ex)
					{
						LogCentral.Current.Error(ex);
						// Rethrown after logging, so a real failure is not turned into a
						// cancellation the way the two catches above are.
						throw;
					}
				},
				RunWorkerCompleted = (_, args) =>
				{
					if (args != null)
					{
						// Cancellation errors are not rethrown here; a cancelled run only sets the
						// flag.
						if (args.Error != null)
							if (!args.Error.IsOperationCanceledException())
								throw args.Error;

						if (args.Cancelled)
							result.WasCancelled = true;
					}
				},
				CancellationMode = cancellationMode,
			};

			// When no delay is wanted, ShowIfWorksLongerThan is TimeSpan.Zero instead of
			// DefaultShowDelay.
			bgwfParameters.ShowIfWorksLongerThan = wantShowDelay
				? NorvoFen.RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay
				: TimeSpan.Zero;

			using (new NorvoFen.RuntimeGui.Progress.BackgroundWorkerLongProgressGui(bgwfParameters))
			{
			}

			return result;
		}
	}

	internal sealed class LongProgressHelperResult
	{
		public bool WasCancelled { get; set; }
	}
}
