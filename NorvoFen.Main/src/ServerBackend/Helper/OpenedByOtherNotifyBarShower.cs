/*
 * Shows or hides one warning bar on the main form saying the project is open elsewhere. A static
 * flag remembers whether the bar is up, so a repeated show or hide call does nothing, and the bar
 * itself is changed asynchronously through the main form.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.ServerBackend.Helper
{
	/// <summary>
	/// Notify bar shower.
	/// </summary>
	public static class OpenedByOtherNotifyBarShower
	{
		#region Attributes

		/// <summary>
		/// Is shown or not.
		/// </summary>
		private static bool _isShown;

		#endregion

		#region Show or hide

		/// <summary>
		/// Hide.
		/// </summary>
		public static void HideOpenedByOtherNotifyBar()
		{
			if (_isShown)
			{
				// The flag flips before the queued UI work runs, so a second call arriving before
				// that work finishes is already ignored.
				_isShown = false;

				var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
				mainForm.SyncOrAsyncInvoke(AsyncMode.Async, () =>
				{
					var locationInfo = mainForm.GetNotifyBarLocationInfo();
					// Hides by the same unique ID the show method sets; the two must match for the
					// bar to go away.
					NotifyBarController.HideBar(locationInfo, "OtherOpened");
				});
			}
		}

		/// <summary>
		/// Show.
		/// </summary>
		/// <param name="clientInfo">Optional info about who opened it.</param>
		public static void ShowOpenedByOtherNotifyBar(string clientInfo)
		{
			if (!_isShown)
			{
				_isShown = true;

				var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
				mainForm.SyncOrAsyncInvoke(AsyncMode.Async, () =>
				{
					var locationInfo = mainForm.GetNotifyBarLocationInfo();
					NotifyBarController.ShowNotificationBar(locationInfo, new NotifyBarContentInformation()
					{
						UniqueID = "OtherOpened",
						Icon = NotifyBarIcon.Warning,
						Text = $"Das Projekt ist zurzeit von {clientInfo ?? "einem anderen Nutzer"} geöffnet. Dies kann zu Datenverlust führen.",
						ShowCloseButton = true,
					});
				});
			}
		}

		#endregion
	}
}
