/*
 * Callback signature that receives an ExtendedTreeTraverseInfo while a tree is traversed.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public delegate void ExtendedTreeTraverser(ExtendedTreeTraverseInfo traverseInfo);
}
