/*
 * Declares what an editing call returns: the stored operations and the path of the written working
 * copy.
 */
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.UIFull.Parameters
{
    public interface IImageEditingResult
    {
        ImageOperationStoreInformation[] StoreInformations { get; set; }

        string WorkingCopyImageFilePath { get; set; }
    }
}
