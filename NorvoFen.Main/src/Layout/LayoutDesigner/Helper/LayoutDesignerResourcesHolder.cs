/*
 * Exposes seven layout designer images, each stored in its own static field so later reads share
 * one Image instead of reading the resources again.
 */
using System.Drawing;

namespace NorvoFen.Main.Layout.LayoutDesigner.Helper {
    internal static class LayoutDesignerResourcesHolder {
        #region Fields

        private static Image _i1;
        private static Image _i2;
        private static Image _i3;
        private static Image _i4;
        private static Image _i5;
        private static Image _i6;
        private static Image _i7;

        #endregion // Fields


        public static Image BanderoleBusiness => _i1 ?? (_i1 = LayoutDesignerResources.Banderole_Business);

        public static Image BanderoleExpress => _i2 ?? (_i2 = LayoutDesignerResources.Banderole_Express);

        /// <summary>
        /// Unlike the expression-bodied properties, this initializer runs once during static
        /// initialization, so the image loads with the class rather than on first read.
        /// </summary>
        public static Image BanderoleKlein { get; } = _i3 ?? (_i3 = LayoutDesignerResources.Banderole_Klein);

        public static Image LargeBanner => _i4 ?? (_i4 = LayoutDesignerResources.custom_layout_large_banner);

        public static Image SmallBanner => _i5 ?? (_i5 = LayoutDesignerResources.custom_layout_small_banner);

        /// <summary>
        /// This one is also set once with the class, storing the image in both _i6 and the
        /// property's backing field.
        /// </summary>
        public static Image LayoutImProjekt { get; } = _i6 ?? (_i6 = LayoutDesignerResources.Layout_im_Projekt);

        public static Image LayoutImUser => _i7 ?? (_i7 = LayoutDesignerResources.Layout_im_User);
    }
}
