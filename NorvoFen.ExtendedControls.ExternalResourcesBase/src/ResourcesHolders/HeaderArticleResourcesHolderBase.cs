/*
 * Declares three abstract Image getters and one abstract byte-array getter, and leaves every value
 * to a derived class, since nothing here loads or caches them.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class HeaderArticleResourcesHolderBase
    {
        public abstract Image RahmenSelektiert { get; }
        public abstract Image RahmenUnselektiert { get; }
        public abstract Image RahmenUnselektiertHover { get; }
        public abstract byte[] PlusSvgImage { get; }
    }
}
