using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.UIFull.Parameters
{
    /// <summary>
    /// Edit image result
    /// </summary>
    public sealed class EditImageResult : IImageEditingResult
    {
        /// <summary>
        /// Gets or sets the store informations.
        /// </summary>
        /// <value>The store informations.</value>
        public ImageOperationStoreInformation[] StoreInformations { get; set; }
        /// <summary>
        /// if crop operation required original image and result is output image, if missing output image is two times bigger
        /// </summary>
        public string WorkingCopyImageFilePath { get; set; }
    }
}
