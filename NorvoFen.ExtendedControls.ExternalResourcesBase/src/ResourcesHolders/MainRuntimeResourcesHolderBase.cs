/*
 * Declares four abstract byte-array getters and one Image getter; the byte arrays are passed out
 * undecoded, and every value comes from a subclass.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class MainRuntimeResourcesHolderBase
    {
        public abstract byte[] LargeStyleArticleImage { get; }
        public abstract byte[] SmallErrorImage { get; }
        public abstract byte[] SmallOkImage { get; }
        public abstract Image ShopImageNone { get; }
        public abstract byte[] ItemTemplateImage { get; }
    }
}
