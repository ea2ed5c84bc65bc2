/*
 * Declares four abstract Image getters; unlike HeaderArticleResourcesHolderBase it has
 * RahmenSelektiertHover and no byte-array member, and the two classes share no base type.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class TabArticleResourcesHolderBase
    {
        public abstract Image RahmenSelektiert { get; }
        public abstract Image RahmenSelektiertHover { get; }
        public abstract Image RahmenUnselektiert { get; }
        public abstract Image RahmenUnselektiertHover { get; }
    }
}
