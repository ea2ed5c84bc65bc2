/*
 * Shows a notification bar in the main window for results whose resultType is notifyBar. A queued
 * action looks up the main form, reads the bar's location from it and fills the bar's content from
 * result values. That content is an icon, text, a close-button flag and up to four clickable
 * items, each with its own title and URL key. An item gets a click handler only when its title is
 * non-empty, and a click opens its URL in the shell only when that URL is an absolute http or
 * https address. CheckEnqueueExit runs after the bar is shown.
 */
using System;
using System.Collections.Generic;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.MiscHelper;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    internal sealed class ResultHandlerNotifyBar : ResultHandlerBase
    {
        public override bool CanHandle(InfoValue[] resultValues)
        {
            return resultValues.GetValue("resultType").EqualsNoCase("notifyBar");
        }

        public override bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues)
        {
            this.Enqueue(() =>
            {
                var form = MainHost.Instance.ApplicationContext.MainForm as MainForm;
                // Without a MainForm the action ends here, so neither the bar nor CheckEnqueueExit
                // runs.
                if (form == null) return;

                var locInf = form.GetNotifyBarLocationInfo();
                NotifyBarController.ShowNotificationBar(locInf, new NotifyBarContentInformation
                {
                    Icon = getIcon(resultValues),
                    Text = resultValues.GetValue("text"),
                    ShowCloseButton = getShowCloseButton(resultValues),
                    Button1Click = getButton1Click(resultValues),
                    Button1Title = getButton1Title(resultValues),
                    Button2Click = getButton2Click(resultValues),
                    Button2Title = getButton2Title(resultValues),
                    RightButtonClick = getRightButtonClick(resultValues),
                    RightButtonTitle = getRightButtonTitle(resultValues),
                    RightLinkClick = getRightLinkClick(resultValues),
                    RightLinkTitle = getRightLinkTitle(resultValues),
                });

                CheckEnqueueExit(resultValues);
            });
            return true;
        }

        private static NotifyBarIcon getIcon(IEnumerable<InfoValue> infoValues)
        {
            // Only success gives the success icon; any other value, including none, gives
            // Information.
            switch ((infoValues.GetValue("icon") ?? string.Empty).ToLowerInvariant())
            {
                case "information":
                    return NotifyBarIcon.Information;
                case "success":
                    return NotifyBarIcon.Success;
                default:
                    return NotifyBarIcon.Information;
            }
        }

        private static bool getShowCloseButton(IEnumerable<InfoValue> infoValues)
        {
            return ConvertHelper.ToBoolean(infoValues.GetValue("showCloseButton"));
        }

        /// <summary>
        /// Ties the handler to the title. With button1Title missing or empty the result is null, so
        /// the bar has no click action for that button. Otherwise the lambda reads button1Url from
        /// the captured array when the button is clicked.
        /// </summary>
        private static EventHandler<NotifyBarButtonClickEventArgs> getButton1Click(InfoValue[] infoValues)
        {
            if (string.IsNullOrEmpty(getButton1Title(infoValues))) return null;
            return (sender, e) => openUrl(infoValues.GetValue("button1Url"));
        }

        private static string getButton1Title(IEnumerable<InfoValue> infoValues)
        {
            var raw = infoValues.GetValue("button1Title");
            // Empty titles become null, so the bar and the click getters treat an empty title the
            // same as a missing one.
            return string.IsNullOrEmpty(raw) ? null : raw;
        }

        private static EventHandler<NotifyBarButtonClickEventArgs> getButton2Click(InfoValue[] infoValues)
        {
            if (string.IsNullOrEmpty(getButton2Title(infoValues))) return null;
            return (sender, e) => openUrl(infoValues.GetValue("button2Url"));
        }

        private static string getButton2Title(IEnumerable<InfoValue> infoValues)
        {
            var raw = infoValues.GetValue("button2Title");
            return string.IsNullOrEmpty(raw) ? null : raw;
        }

        private static EventHandler<NotifyBarButtonClickEventArgs> getRightButtonClick(InfoValue[] infoValues)
        {
            if (string.IsNullOrEmpty(getRightButtonTitle(infoValues))) return null;
            return (sender, e) => openUrl(infoValues.GetValue("rightButtonUrl"));
        }

        private static string getRightButtonTitle(IEnumerable<InfoValue> infoValues)
        {
            var raw = infoValues.GetValue("rightButtonTitle");
            return string.IsNullOrEmpty(raw) ? null : raw;
        }

        /// <summary>
        /// The right link follows the same rule as the buttons, using rightLinkTitle and
        /// rightLinkUrl.
        /// </summary>
        private static EventHandler<NotifyBarButtonClickEventArgs> getRightLinkClick(InfoValue[] infoValues)
        {
            if (string.IsNullOrEmpty(getRightLinkTitle(infoValues))) return null;
            return (sender, e) => openUrl(infoValues.GetValue("rightLinkUrl"));
        }

        private static string getRightLinkTitle(IEnumerable<InfoValue> infoValues)
        {
            var raw = infoValues.GetValue("rightLinkTitle");
            return string.IsNullOrEmpty(raw) ? null : raw;
        }

        /// <summary>
        /// The URL must parse as an absolute URI with the http or https scheme before it is handed
        /// to ShellExecute. A relative path, a mailto address or a file path is silently ignored.
        /// </summary>
        private static void openUrl(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                AppHost.MainHost.Instance.ShellExecute(url);
            }
        }
    }
}
