namespace NorvoFen.Main.Main.LeftLayoutSection.BaseEdit
{
    /// <summary>Whether a section of the left layout panel shows its fields or only its title.</summary>
    public enum ExpandCollapseState
    {
        Collapsed,
        Expanded
    }
}
