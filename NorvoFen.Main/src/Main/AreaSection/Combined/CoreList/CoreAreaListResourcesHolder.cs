/*
 * Provides five core area list icons. Each is read from the resources only when its property is
 * first read, then held in its own static field so every later read returns that same instance.
 */
using System.Drawing;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList {
    internal static class CoreAreaListResourcesHolder {
        #region Fields

        private static Image _i1;
        private static Image _i2;
        private static Image _i3;
        private static Image _i4;
        private static Image _i5;

        #endregion // Fields


        public static Image RssOn => _i1 ?? (_i1 = CoreAreaListResources.rss_on);

        public static Image Inherited => _i2 ?? (_i2 = CoreAreaListResources.inherited);

        public static Image Container => _i3 ?? (_i3 = CoreAreaListResources.container);

        /// <summary>
        /// Paragraph is backed by the row resource, not by a resource named paragraph.
        /// </summary>
        public static Image Paragraph => _i4 ?? (_i4 = CoreAreaListResources.row);

        public static Image Column => _i5 ?? (_i5 = CoreAreaListResources.column);
    }
}
