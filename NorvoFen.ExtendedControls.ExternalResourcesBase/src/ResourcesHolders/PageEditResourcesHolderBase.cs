/*
 * Declares five abstract byte-array getters, Page01 through Page05, that a derived class must
 * implement; no decoding happens here.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class PageEditResourcesHolderBase
    {
        public abstract byte[] Page01 { get; }
        public abstract byte[] Page02 { get; }
        public abstract byte[] Page03 { get; }
        public abstract byte[] Page04 { get; }
        public abstract byte[] Page05 { get; }
    }
}
