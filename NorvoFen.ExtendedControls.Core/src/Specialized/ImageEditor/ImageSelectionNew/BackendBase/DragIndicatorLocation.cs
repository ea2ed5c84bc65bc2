/*
 * Indicates on which side of an item, left or right, a drag marker appears.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal enum DragIndicatorLocation
    {
        LeftOfItem,
        RightOfItem
    }
}
