/*
 * Holds the colors and fonts for painting the layout selection: background, title, button text,
 * header areas, and three preview-button colors for the normal, hover and pressed states. It only
 * stores values, and nothing here applies them.
 */
#region uses

using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

#endregion

// ReSharper disable once CheckNamespace
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions {
    public sealed class MyLayoutSelectionAppearanceInfos {
        public Color BackgroundColor { get; set; }
        public Color TitleColor { get; set; }
        public Color ButtonTextColor { get; set; }
        public Color ButtonPreviewColorNormal { get; set; }
        public Color ButtonPreviewColorHover { get; set; }
        public Color ButtonPreviewColorPressed { get; set; }
        public Font TitleFont { get; set; }
        public Font ButtonFont { get; set; }
        public Color HeaderAreaBackgroundColor { get; set; }
        public Color FormHeaderAreaBackgroundColor { get; set; }
        public Color FormHeaderAreaTextColor { get; set; }
    }
}
