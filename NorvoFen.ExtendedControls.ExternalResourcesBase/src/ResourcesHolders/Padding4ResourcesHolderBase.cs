/*
 * Declares three abstract byte-array getters and two float scale factors; this base type neither
 * decodes the bytes nor limits the factors to any range.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class Padding4ResourcesHolderBase
    {
        public abstract byte[] DeleteImage { get; }
        public abstract byte[] TreeArrowCollapsedImage { get; }
        public abstract byte[] TreeArrowExpandedImage { get; }
        public abstract float DeleteImageScaleFactor { get; }
        public abstract float TreeArrowImageScaleFactor { get; }
    }
}
