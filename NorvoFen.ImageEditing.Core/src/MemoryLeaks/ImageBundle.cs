using System.Drawing;

namespace NorvoFen.ImageEditing.Core.MemoryLeaks
{
    /// <summary>
    /// An image together with whether its holder owns it (and so must dispose it).
    /// </summary>
    public sealed class ImageBundle
    {
        private bool _hasOwnership;

        public ImageBundle(Image image, bool hasOwnership)
        {
            Image = image;
            _hasOwnership = hasOwnership;
        }

        public Image Image { get; }

        /// <summary>
        /// Hands the ownership on: true once if the bundle owned the image, false after that.
        /// </summary>
        public bool CheckReleaseOwnership()
        {
            bool hadOwnership = _hasOwnership;
            _hasOwnership = false;
            return hadOwnership;
        }
    }
}
