/*
 * Internal two-value enum placing a drag indicator left or right of an item.
 */
namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
	internal enum DragIndicatorLocation
	{
		LeftOfItem,
		RightOfItem,
	}
}
