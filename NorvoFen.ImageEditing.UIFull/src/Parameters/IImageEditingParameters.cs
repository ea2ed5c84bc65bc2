/*
 * Declares the settings that the editing entry points read: the owner window, the paths of the
 * original and the working copy, the stored operations to start from, the permitted operations,
 * and editor options such as colour management and the initial tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI;

namespace NorvoFen.ImageEditing.UIFull.Parameters
{
    /// <summary>
    /// What the rotate, scale and edit parameters share, so that callers fill them alike.
    /// </summary>
    public interface IImageEditingParameters
    {
        IWin32Window Owner { get; set; }
        bool AllowFilter { get; set; }
        bool AllowFrames { get; set; }
        bool AllowResize { get; set; }
        bool AllowRotate { get; set; }
        bool AllowCrop { get; set; }
        bool AllowCropZoom { get; set; }
        bool AllowNonRectangularCrop { get; set; }
        bool Clockwise { get; set; }
        string OriginalImageFilePath { get; set; }
        string WorkingCopyImageFilePath { get; set; }
        Size ForceCropZoomSize { get; set; }
        bool UseEmbeddedColorManagement { get; set; }
        /// <summary>
        /// May be null; the forms here treat null as an empty operation list.
        /// </summary>
        ImageOperationStoreInformation[] StoreInformations { get; set; }
        Action HandleInfoLinkClick { get; set; }
        InitialTabPage InitialTabPage { get; set; }
    }
}
