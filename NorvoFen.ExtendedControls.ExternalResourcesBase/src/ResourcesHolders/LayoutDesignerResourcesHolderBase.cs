/*
 * Declares abstract getters for seven Image values and five byte arrays and holds no state, so a
 * derived class provides every one.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class LayoutDesignerResourcesHolderBase
    {
        public abstract Image SmallBanner { get; }
        public abstract Image LayoutImageNormal { get; }
        public abstract Image LayoutImageHover { get; }
        public abstract Image LayoutImageSelected { get; }
        public abstract Image VariantImageNormal { get; }
        public abstract Image VariantImageHover { get; }
        public abstract Image VariantImageSelected { get; }
        /// <summary>
        /// From here on the getters return raw byte arrays, not Image objects, so code that reads
        /// them must turn the bytes into a picture itself.
        /// </summary>
        public abstract byte[] AddVariantSvgImage { get; }
        public abstract byte[] ShowMoreArrowSvgImage { get; }
        public abstract byte[] ShowLessArrowSvgImage { get; }
        public abstract byte[] OldLayoutsShowSvgImage { get; }
        public abstract byte[] OldLayoutsHideSvgImage { get; }
    }
}
