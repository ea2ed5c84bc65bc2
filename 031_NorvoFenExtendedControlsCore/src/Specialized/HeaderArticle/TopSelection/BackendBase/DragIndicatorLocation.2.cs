/*
 * Side of an item, left or right, where the drag indicator is shown.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal enum DragIndicatorLocation
    {
        LeftOfItem,
        RightOfItem
    }
}
