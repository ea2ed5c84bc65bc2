/*
 * Shows a warning bar on the main window while logging or profiling is active. Its one button
 * turns both off and then asks whether to restart. CheckShowHideNotifyBar picks the text from the
 * two flags and does nothing when neither is set. AskRestart restarts the host only when the user
 * answers Yes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using DialogResult = System.Windows.Forms.DialogResult;

namespace NorvoFen.Main.Logging
{
	static class MainFormLoggingHelper
	{
		public static void CheckShowHideNotifyBar()
		{
			bool isLoggingActive = LogFileManager.IsLoggingActivated;
			bool isProfilingActive = LogFileManager.IsProfilingActivated;

			if (isLoggingActive || isProfilingActive)
			{
				Form mainForm = MainHost.Instance.ApplicationContext.MainForm;
				// The main form must be a MainForm, or this cast throws.
				NotifyBarLocationInformation li = ((MainForm)mainForm).GetNotifyBarLocationInfo();

				// A fresh ID on each call lets the click handler hide exactly this bar and no
				// other.
				string unique = Guid.NewGuid().ToString("N");

				string text;
				string buttonText;

				if (isLoggingActive && isProfilingActive)
				{
					text = "Protokollierung und Profiling sind zurzeit aktiv. Dadurch arbeitet NorvoFen langsamer.";
					buttonText = "Beides beenden";
				}
				else if (isLoggingActive)
				{
					text = "Protokollierung ist zurzeit aktiv. Dadurch arbeitet NorvoFen langsamer.";
					buttonText = "Protokollierung beenden";
				}
				else
				{
					text = "Profiling ist zurzeit aktiv. Dadurch arbeitet NorvoFen langsamer.";
					buttonText = "Profiling beenden";
				}

				NotifyBarController.ShowNotificationBar
				(
					li,
					new NotifyBarContentInformation
					{
						UniqueID = unique,
						Icon = NotifyBarIcon.Warning,
						Text = text,
						ShowCloseButton = false,
						Button1Title = buttonText,
						Button1Click = delegate(object _, NotifyBarButtonClickEventArgs __)
						{
							NotifyBarController.HideBar(li, unique);
							// Both flags are cleared whichever one was active, so a single button
							// covers all three cases.
							LogFileManager.SetLoggingInactive();
							LogFileManager.SetProfilingInactive();
							AskRestart(mainForm);
						},
					}
				);
			}
		}

		public static void AskRestart(IWin32Window owner)
		{
			DialogResult result = MainHost.Instance.MessageBoxShow(
				new MyMessageBoxInformation
				{
					Owner = owner,
					Text = Resources.Str_UITools_MustRestart,
					Icon = MessageBoxIcon.Warning,
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = MessageBoxButtons.YesNo,
					DefaultButton = MessageBoxDefaultButton.Button1,
				}.SetButtonText(DialogResult.Yes, Resources.SR_RestartNow)
					.SetButtonText(DialogResult.No, Resources.SR_RestartLater));
			// On No the dialog just closes and the host keeps running with the current settings.
			if (result == DialogResult.Yes)
				MainHost.Instance.Restart();
		}
	}
}
