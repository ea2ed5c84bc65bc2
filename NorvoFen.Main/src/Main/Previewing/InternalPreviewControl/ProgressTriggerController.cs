/*
 * Owns an 800 ms WinForms timer. Its tick shows the main form's progress indicator and disables
 * the timer, so each enabling fires at most once. Stop disables the timer and hides the indicator,
 * even if the timer never ticked. Both paths do nothing while the host is exiting. Both run their
 * UI work synchronously through SyncOrAsyncInvoke on the application's main form, which must be a
 * MainForm or the cast throws.
 */
namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
	using System;
	using System.Windows.Forms;
	using EltaTor.WinForms.Common;
	using NorvoFen.Main.AppHost;
	using NorvoFen.Main.Main.MainWindow.Core;

	/// <summary>
	/// Zeichnet sich verantwortlich dafür, nach Ablauf eines bestimmten Zeitintervalls den Fortschrittsbalken zu starten.
	/// 
	/// Diese Klasse ist sehr wahrscheinlich mit memory leaks behaftet; der Timer
	/// wird nicht wieder aufgehoben.
	/// </summary>
	internal sealed class ProgressTriggerController
	{
		private readonly Timer _progressTriggerTimer;

		public ProgressTriggerController()
		{
			this._progressTriggerTimer = new Timer
			                             	{
			                             		Interval = 800
			                             	};
			// The handler is attached once, here, and the timer is never detached or disposed in
			// this class.
			this._progressTriggerTimer.Tick += this.progressTriggerTimer_Tick;
		}

		private void progressTriggerTimer_Tick(object sender, EventArgs e)
		{
			if (!MainHost.Instance.IsExiting)
			{
				var previewerForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

				previewerForm.SyncOrAsyncInvoke(
					AsyncMode.Sync,
					(Action)delegate
						{
							// Disabling the timer inside the tick makes it one-shot: the indicator
							// is shown once per enabling.
							this._progressTriggerTimer.Enabled = false;
							previewerForm.SetProgressIndicatorVisible(true);
						});
			}
		}

		/// <summary>
		/// Stoppt die Teile der Vorschau, die aufgrund der Fortschrittsanzeige 
		/// eingeschränkt wurden, d.h. hält den Timer an und blendet den 
		/// Fortschrittsbalken aus.
		/// </summary>
		public void Stop()
		{
			if (!MainHost.Instance.IsExiting)
			{
				var previewerForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

				previewerForm.SyncOrAsyncInvoke(
					AsyncMode.Sync,
					(Action)delegate
						{
							this._progressTriggerTimer.Enabled = false;
							previewerForm.SetProgressIndicatorVisible(false);
						});
			}
		}
	}
}
