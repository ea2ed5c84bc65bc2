/*
 * Reads one image from the font selection resources on first access and keeps it in a static field
 * for every later read.
 */
using System.Drawing;

namespace NorvoFen.Main.Layout.Fonts.Selection {
    internal static class FontSelectionResourcesHolder {
        #region Fields

        private static Image _i1;

        #endregion // Fields


        public static Image Downloading => _i1 ?? (_i1 = FontSelectionResources.cloud_download);
    }
}
