/*
 * Plain data bag describing one desktop notification; DesktopNotificationManager reads UniqueID to
 * skip duplicates and Timer to pick the display time.
 */
using System;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications
{
    public sealed class DesktopNotificationInformation
    {
        public string UniqueID { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Footer { get; set; }
        public string Url { get; set; }
        public Action<DesktopNotificationInformation> UrlClickAction { get; set; }
        public Action<DesktopNotificationInformation, DesktopNotificationCloseReason> CloseAction { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowCloseButton { get; set; }
        /// <summary>
        /// Zero or negative values reach the notification as -1, so 0 and -7 behave alike.
        /// </summary>
        public int Timer { get; set; }
        public System.Drawing.Image TeaserImage { get; set; }
        public bool ShowNorvoFenLogoImage { get; set; }
    }
}
