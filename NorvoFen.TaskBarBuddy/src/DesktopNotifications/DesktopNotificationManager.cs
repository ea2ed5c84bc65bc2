/*
 * Shows desktop notifications through the owner-drawn Notification form, sliding in from the left.
 * It can refuse a new one while another with the same UniqueID is open. The open set comes from
 * Notification.GetAllShowingUniqueIDs on each call, so the manager keeps no state of its own.
 */
using System.Linq;
using ZetaLongPaths;
using NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn;


namespace NorvoFen.TaskBarBuddy.DesktopNotifications
{
    /// <summary>
    /// http://windows8toast.codeplex.com/
    /// http://technet.microsoft.com/en-us/magazine/hh781022.aspx
    /// </summary>
    public sealed class DesktopNotificationManager
    {
        public bool CheckShowNotification(
            DesktopNotificationInformation info)
        {
            if (!IsNotificationShowing(info))
            {
                ShowNotification(info);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsNotificationShowing(
            DesktopNotificationInformation info)
        {
            // The match ignores case, so "Proj" and "proj" count as the same notification.
            return
                Notification.GetAllShowingUniqueIDs().Any(
                    n => n.EqualsNoCase(info.UniqueID));
        }

        public int GetOpenNotificationCount()
        {
            return Notification.GetAllShowingUniqueIDs().Length;
        }

        public void ShowNotification(
            DesktopNotificationInformation info)
        {
            var notification = new Notification(
                    info,
                    info.Timer <= 0 ? -1 : info.Timer,
                    FormAnimator.AnimationMethod.Slide,
                    FormAnimator.AnimationDirection.Left
                );
            notification.Show();
        }
    }
}
