/*
 * Interface form of a node callback: one TraverseNode method taking an ExtendedTreeTraverseInfo.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public interface IExtendedTreeTraverser
	{
		void TraverseNode (ExtendedTreeTraverseInfo info);
	}
}
