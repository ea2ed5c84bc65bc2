/*
 * Event handler delegate in the usual .NET shape: a sender plus
 * AfterRefreshExtendedTreeDynamicChildrenEventArgs.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public delegate void AfterRefreshExtendedTreeDynamicChildsEventHandler (
		object sender,
		AfterRefreshExtendedTreeDynamicChildrenEventArgs e);
}
