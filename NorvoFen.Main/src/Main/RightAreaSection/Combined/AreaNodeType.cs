namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
    /// <summary>
    /// The kind of page content an item of the area list (or a jump target) stands for.
    /// </summary>
    public enum AreaNodeType
    {
        None,
        Container,
        Paragraph,
        Column,
        Article
    }
}
