/*
 * Holds the colors and a style flag for the HTML viewer, including the scrollbar face, shadow,
 * highlight, track and arrow colors. Properties that are never set keep Color.Empty, and the flag
 * stays false.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
    /// <summary>
    /// Alle Farbinformationen, die im HTML-Viewer verwendet werden
    /// </summary>
    public sealed class MyHtmlBrowserAppearanceInfos {
        public bool DeepApplyHtmlStyles { get; set; }
        public Color TextColor { get; set; }
        public Color BackgroundColor { get; set; }
        public Color HtmlTableLineColor { get; set; }
        public Color ScrollbarFaceColor { get; set; }
        public Color ScrollbarShadowColor { get; set; }
        public Color ScrollbarHighlightColor { get; set; }
        public Color Scrollbar3DHighlightColor { get; set; }
        public Color ScrollbarDarkShadowColor { get; set; }
        public Color ScrollbarTrackColor { get; set; }
        public Color ScrollbarArrowColor { get; set; }
    }
}
