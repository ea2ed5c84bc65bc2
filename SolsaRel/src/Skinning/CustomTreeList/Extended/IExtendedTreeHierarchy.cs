/*
 * Contract with one method that takes another IExtendedTreeHierarchy as the new parent.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public interface IExtendedTreeHierarchy
	{
		void SetAndStoreNewParent (IExtendedTreeHierarchy parent);
	}
}
