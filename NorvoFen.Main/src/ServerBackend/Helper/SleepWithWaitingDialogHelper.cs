/*
 * Waits for a given time on a background worker while a cancelable waiting dialog is shown over
 * the owner, and reports whether the wait ended early. The worker and completion callbacks share
 * the local canceled and exception variables, which are read only after the dialog object has been
 * created and disposed.
 */
using System;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Logging;

namespace NorvoFen.Main.ServerBackend.Helper
{
	/// <summary>
	/// Simple helper for dialogs.
	/// </summary>	
	public static class SleepWithWaitingDialogHelper
	{
		/// <summary>
		/// Sleeps and shows waiting dialog to sleep it.
		/// </summary>
		/// <param name="sleep">Time to sleep.</param>
		/// <param name="owner">Owner control.</param>
		/// <returns>True if exception or canceled.</returns>
		public static bool SleepWithWaitingDialogIntelligent(TimeSpan sleep, Control owner)
		{
			var canceled = false;
			Exception exception = null;

			var parameters = new BackgroundWorkerLongProgressGuiParameters
			{
				OwnerForm = owner,
				Worker = (sender, args) =>
				{
					// The worker runs on another thread, so the application culture is applied
					// there first.
					MainHost.Instance.ApplyCulture();

					var worker = (BackgroundWorkerLongProgress)sender;

					try
					{
						worker.GetCancelable().SleepIntelligent(sleep);
					}
					catch (Exception sx)
					{
						LogCentral.Current.Error(sx);
						exception = sx;
					}
				},
			};

			parameters.ProgressChanged = (sender, args) =>
			{
				var worker = (BackgroundWorkerLongProgress)sender;
				var text = args.UserState as string;

				if (!string.IsNullOrEmpty(text))
				{
					worker.SetProgressText(text);
				}
			};
			
			parameters.RunWorkerCompleted = (sender, args) =>
			{
				// Both a cancelled worker and one ending with an OperationCanceledException count
				// as canceled.
				canceled = args is not null && (args.Cancelled || args.Error is OperationCanceledException);
				// An exception caught inside the worker wins over the worker's own reported error.
				exception = exception ?? args?.Error;
			};

			parameters.Text = "Bitte warten Sie…";
			// Cancelling the dialog cancels the worker whose cancelable the sleep uses.
			parameters.CancellationMode = ProgressCancellationMode.CancelWorkerOnCancel; //<= important

			using (new BackgroundWorkerLongProgressGui(parameters))
			{
				// nothing else to do
			}

			// True means the wait did not finish normally: it was cancelled or failed.
			var result = canceled || (exception is not null);

			return result;
		}
	}
}
