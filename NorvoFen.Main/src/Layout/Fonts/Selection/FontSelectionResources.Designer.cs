namespace NorvoFen.Main.Layout.Fonts.Selection {
    /// <summary>The pictures of the web font selection (FontSelectionResources.resx).</summary>
    internal class FontSelectionResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorvoFen.Main.Layout.Fonts.Selection.FontSelectionResources", typeof(FontSelectionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap cloud_download {
            get {
                object obj = ResourceManager.GetObject("cloud_download", Culture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
