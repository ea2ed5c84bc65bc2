namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal enum DragIndicatorLocation
    {
        Front,
        Tail
    }
}
