/*
 * Settings bag that callers fill in and pass to the controller's Initialize. Every flag defaults
 * to false except AllowFocusPoint, which starts as true. ForceCropZoomSize defaults to zero by
 * zero, and the callback defaults to null.
 */
using System;
using System.Drawing;

namespace NorvoFen.ImageEditing.UI
{
    public class UIControlsControllerParameters
    {
        public bool AllowResize { get; set; }
        public bool AllowRotate { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowFrames { get; set; }
        public bool AllowCrop { get; set; }
        public bool AllowCropZoom { get; set; }
        public bool AllowNonRectangularCrop { get; set; }
        public bool AllowFocusPoint { get; set; } = true;
        public bool UseEmbeddedColorManagement { get; set; }

        public Action HandleInfoLinkClick { get; set; }

        public Size ForceCropZoomSize { get; set; }

        public InitialTabPage InitialTabPage { get; set; }
    }
}
