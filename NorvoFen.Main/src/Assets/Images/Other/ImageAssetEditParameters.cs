/*
 * Holds the editor options that fillParameters copies one to one into the editing parameters;
 * passing null instead selects built-in defaults, with resize, rotate and crop allowed.
 */
using System.Drawing;
using DevExpress.Utils;

namespace NorvoFen.Main.Assets.Images.Other
{
    internal sealed class ImageAssetEditParameters
    {

        public bool AllowFrames { get; set; }

        public bool AllowFilter { get; set; }

        public bool AllowResize { get; set; }

        public bool AllowRotate { get; set; }

        public bool AllowCrop { get; set; }

        public bool AllowCropZoom { get; set; }

        public bool AllowNonRectangularCrop { get; set; }

        public Size ForceCropZoomSize { get; set; }

        public bool Clockwise { get; set; }

    }
}
