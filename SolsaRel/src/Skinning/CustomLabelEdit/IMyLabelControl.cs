/*
 * Contract exposing a single read-only flag, IsGrayed, reported by each implementer.
 */
namespace SolsaRel.Skinning.CustomLabelEdit
{
	public interface IMyLabelControl
	{
		bool IsGrayed { get; }
	}
}
