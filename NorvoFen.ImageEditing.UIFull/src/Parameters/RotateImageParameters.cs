using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI;

namespace NorvoFen.ImageEditing.UIFull.Parameters
{
    /// <summary>
    /// Define the rotate image form parameters
    /// </summary>
    public sealed class RotateImageParameters : IImageEditingParameters
    {
        /// <summary>
        /// Gets or sets the owner window
        /// </summary>
        public IWin32Window Owner { get; set; }

        /// <summary>
        /// If TRUE information about filter operation is visible and user can execute operation
        /// </summary>
        public bool AllowFilter { get; set; }

        /// <summary>
        /// Allow administer frames
        /// </summary>
        public bool AllowFrames { get; set; }

        /// <summary>
        /// If TRUE information about scale operation is visible and user can execute operation
        /// </summary>
        public bool AllowResize { get; set; }

        /// <summary>
        /// If TRUE information about rotate operation is visible and user can execute operation
        /// </summary>
        public bool AllowRotate { get; set; }

        /// <summary>
        /// If TRUE information about crop operation is visible and user can execute operation
        /// </summary>
        public bool AllowCrop { get; set; }

        /// <summary>
        /// If TRUE information about crop with only specified dimension is visible and user can execute operation
        /// </summary>
        public bool AllowCropZoom { get; set; }

        /// <summary>
        /// If TRUE information for non rectangular crop operation is visible and user can execute operation
        /// </summary>
        public bool AllowNonRectangularCrop { get; set; }

        /// <summary>
        /// If TRUE use clockwise else turn counter clockwise
        /// </summary>
        public bool Clockwise { get; set; }

        /// <summary>
        /// if crop operation required original image and result is output image, if missing output image is two times bigger
        /// </summary>
        public string OriginalImageFilePath { get; set; }

        /// <summary>
        /// if crop operation required original image and result is output image, if missing output image is two times bigger
        /// </summary>
        public string WorkingCopyImageFilePath { get; set; }

        /// <summary>
        /// If required High Resolution crop parameter
        /// </summary>
        public Size ForceCropZoomSize { get; set; }

        /// <summary>
        /// Indicates to use embedded profile if exists otherwise default profile; other
        /// </summary>
        public bool UseEmbeddedColorManagement { get; set; }

        /// <summary>
        /// Gets or sets the store informations.
        /// </summary>
        /// <value>The store informations.</value>
        public ImageOperationStoreInformation[] StoreInformations { get; set; }

        /// <summary>
        /// HandleInfoLinkClick
        /// </summary>
        public Action HandleInfoLinkClick { get; set; }

        /// <summary>
        /// Gets or sets the tab page to activate when editor is show
        /// </summary>
        /// <value>Tab page to activate.</value>
        public InitialTabPage InitialTabPage { get; set; }
    }
}
