namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal enum DragIndicatorLocation
    {
        Front,
        Tail,

        // The names of DragIndicatorLocation.2.cs: the left side of an item is its front.
        LeftOfItem = Front,
        RightOfItem = Tail
    }
}
