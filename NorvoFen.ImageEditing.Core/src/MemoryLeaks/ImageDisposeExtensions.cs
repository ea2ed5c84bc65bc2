using System.Drawing;

namespace NorvoFen.ImageEditing.Core.MemoryLeaks
{
    /// <summary>Frees the memory of images that are no longer shown.</summary>
    public static class ImageDisposeExtensions
    {
        /// <summary>Disposes the image; nothing for null.</summary>
        public static void SafeDispose(this Image image)
        {
            image?.Dispose();
        }
    }
}
