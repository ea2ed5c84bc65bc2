/*
 * Lets a tree hierarchy item take and store a new parent of the same kind.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public interface IExtendedTreeHierarchy
    {
        void SetAndStoreNewParent(IExtendedTreeHierarchy parent);
    }
}
