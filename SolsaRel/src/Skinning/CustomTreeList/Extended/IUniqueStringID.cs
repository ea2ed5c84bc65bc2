/*
 * Contract exposing one read-only string property, UniqueStringID, from each implementer.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public interface IUniqueStringID
	{
		string UniqueStringID { get; }
	}
}
