/*
 * Declares two abstract Image getters and two abstract byte-array getters; the byte arrays are
 * handed out raw, so any decoding is left to the caller.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class ImageListResourcesHolderBase
    {
        public abstract Image BearbeitenNormal { get; }
        public abstract Image BearbeitenHover { get; }
        public abstract byte[] DefaultSvgImage { get; }
        public abstract byte[] ErrorSvgImage { get; }
    }
}
