/*
 * Plain settable container for one notification's title, RoInfo, Updated text, icon, colour and
 * duration. The parameterless constructor leaves every property at its default so each can be set
 * one by one.
 */
using System.Drawing;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    public class NotificationInfo
    {
        public string Title { get; set; }
        public string RoInfo { get; set; }
        public string Updated { get; set; }
        public Image Icon { get; set; }
        public Color Color { get; set; }
        public int Duration { get; set; }

        public NotificationInfo(string title, string roInfo, string updated, Image icon, Color color, int duration)
        {
            Title = title;
            RoInfo = roInfo;
            Updated = updated;
            Icon = icon;
            Color = color;
            Duration = duration;
        }

        public NotificationInfo()
        {
        }
    }
}
