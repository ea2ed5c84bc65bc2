/*
 * Shows and hides the main window's notify bar for the developer live mode and ties it to
 * switching the mode through DeveloperModeMainManager. CheckShowHide follows the manager's
 * decision. Switch and the bar's button change the stored mode flag first and then ask the manager
 * to act.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Layout.DeveloperMode.External;

namespace NorvoFen.Main.Layout.DeveloperMode
{
    internal static class MainFormDeveloperModeHelper
    {
        /// <summary>
        /// One identifier per process, so every show and hide addresses the same bar.
        /// </summary>
        private static readonly string UniqueID = Guid.NewGuid().ToString("N");

        public static void HideDeveloperModeNotifyBar()
        {
            var mainForm = MainHost.Instance.ApplicationContext.MainForm;
            // The cast requires the application's main form to be a MainForm; a form of another
            // type throws InvalidCastException.
            var locationInfo = ((MainForm)mainForm).GetNotifyBarLocationInfo();
            NotifyBarController.HideBar(locationInfo, UniqueID);
        }

        public static void ShowDeveloperModeNotifyBar()
        {
            // Any bar with this ID is hidden before the new one is shown.
            HideDeveloperModeNotifyBar();
            var mainForm = MainHost.Instance.ApplicationContext.MainForm;
            var locationInfo = ((MainForm)mainForm).GetNotifyBarLocationInfo();
            NotifyBarController.ShowNotificationBar(locationInfo, new NotifyBarContentInformation
            {
                UniqueID = UniqueID,
                Icon = NotifyBarIcon.Information,
                Text = @"Der Entwickler-Live-Modus ist zurzeit aktiv.",
                ShowCloseButton = false,
                Button1Title = @"Entwickler-Live-Modus beenden",
                Button1Click = delegate
                {
                    // The flag is cleared before the manager call, so the queued work turns the
                    // mode off.
                    DeveloperModeSwitchController.IsDeveloperModeActive = false;
                    DeveloperModeMainManager.Instance.IntelligentActivateAppropriateMode(true);
                    HideDeveloperModeNotifyBar();
                },
                RightLinkTitle = "Weitere Informationen",
                RightLinkClick = (_, __) => MainHost.Instance.ExecuteOnlineCommand("DeveloperLiveMode", null),
            });
        }

        public static void CheckShowHide()
        {
            // The return value reflects the decision made now, though the watcher work may not
            // have run yet. A paused manager returns false, and the bar is hidden.
            var isActive = DeveloperModeMainManager.Instance.IntelligentActivateAppropriateMode(false);
            if (isActive)
            {
                ShowDeveloperModeNotifyBar();
            }
            else
            {
                HideDeveloperModeNotifyBar();
            }
        }

        public static void Switch()
        {
            DeveloperModeSwitchController.IsDeveloperModeActive = !DeveloperModeSwitchController.IsDeveloperModeActive;
            DeveloperModeMainManager.Instance.IntelligentActivateAppropriateMode(true);
            // Here the bar follows the flag alone, unlike CheckShowHide, which also takes
            // PauseAllWatchers into account.
            if (DeveloperModeSwitchController.IsDeveloperModeActive)
                ShowDeveloperModeNotifyBar();
            else
            {
                HideDeveloperModeNotifyBar();
            }
        }
    }
}
