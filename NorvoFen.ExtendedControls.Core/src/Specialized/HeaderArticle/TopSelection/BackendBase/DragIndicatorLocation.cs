namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal enum DragIndicatorLocation
    {
        Front,
        Tail,

        // Side of an item, left or right, where the drag indicator is shown; the left side of an item is its front.
        LeftOfItem = Front,
        RightOfItem = Tail
    }
}
