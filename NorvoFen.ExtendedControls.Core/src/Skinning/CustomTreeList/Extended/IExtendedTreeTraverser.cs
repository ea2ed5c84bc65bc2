/*
 * Object form of a traverser, which visits a node given its ExtendedTreeTraverseInfo.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public interface IExtendedTreeTraverser
    {
        void TraverseNode(ExtendedTreeTraverseInfo info);
    }
}
