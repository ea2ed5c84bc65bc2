/*
 * Caches the notification's logo and close-button images. Each is fetched from the resource class
 * on first access, and the same instance is returned afterwards.
 */
using System.Drawing;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    internal static class OwnerDrawnResourcesHolder
    {
        private static Image _i1;
        private static Image _i2;
        private static Image _i3;
        private static Image _i4;
        private static Image _i5;

        /// <summary>
        /// The resource is fetched again only while the cached field is still null.
        /// </summary>
        public static Image InformationNorvoFenLogoImage =>
            _i1 ?? (_i1 = OwnerDrawnResources.norvofen_icon_32);

        public static Image DarkCloseHover => _i2 ?? (_i2 = OwnerDrawnResources.dark_x_hover);

        public static Image DarkCloseNormal => _i3 ?? (_i3 = OwnerDrawnResources.dark_x_normal);

        public static Image LightCloseHover => _i4 ?? (_i4 = OwnerDrawnResources.light_x_hover);

        public static Image LightCloseNormal => _i5 ?? (_i5 = OwnerDrawnResources.light_x_normal);
    }
}
