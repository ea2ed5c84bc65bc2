/*
 * Exposes a read-only flag telling whether a label is drawn grayed.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit
{
	public interface IMyLabelControl
	{
		bool IsGrayed { get; }
	}
}
