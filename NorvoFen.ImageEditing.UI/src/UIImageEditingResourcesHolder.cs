/*
 * Caches four images from the generated resources. Each property loads its image on first read and
 * keeps returning that same instance afterwards.
 */
using System.Drawing;

namespace NorvoFen.ImageEditing.UI
{
    internal static class UIImageEditingResourcesHolder
    {
        static Image _i1;
        static Image _i2;
        static Image _i3;
        static Image _i4;

        public static Image Bullet => _i1 ?? (_i1 = UIImageEditingResources.bullet);
        public static Image Filter => _i2 ?? (_i2 = UIImageEditingResources.filter);

        public static Image OverlayBlack => _i3 ?? (_i3 = UIImageEditingResources.overlay_black);
        public static Image OverlayWhite => _i4 ?? (_i4 = UIImageEditingResources.overlay_white);
    }
}
