/*
 * Event handler signature taking a sender and AfterRefreshExtendedTreeDynamicChildrenEventArgs for
 * the extended tree.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public delegate void AfterRefreshExtendedTreeDynamicChildsEventHandler(
        object sender,
        AfterRefreshExtendedTreeDynamicChildrenEventArgs e);
}
