/*
 * Names the side of an item, left or right, where a drag is indicated.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal enum DragIndicatorLocation
    {
        LeftOfItem,
        RightOfItem
    }
}
