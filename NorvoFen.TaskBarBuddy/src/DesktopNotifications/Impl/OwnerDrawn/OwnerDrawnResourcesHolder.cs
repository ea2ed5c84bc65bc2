/*
 * Loads each popup image from the resource class on first request and keeps it in a static field,
 * so later reads of the same property return the cached Image. InformationWhiteImage is backed by
 * norvofen_icon_32.
 */
using System.Drawing;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    internal static class OwnerDrawnResourcesHolder
    {
        private static Image _i1;
        private static Image _i2;
        private static Image _i3;

        public static Image InformationWhiteImage
        {
            get { return _i1 ?? (_i1 = OwnerDrawnResources.norvofen_icon_32); }
        }


        public static Image CloseHover
        {
            get { return _i2 ?? (_i2 = OwnerDrawnResources.x_hover); }
        }

        public static Image CloseNormal
        {
            get { return _i3 ?? (_i3 = OwnerDrawnResources.x_normal); }
        }
    }
}
