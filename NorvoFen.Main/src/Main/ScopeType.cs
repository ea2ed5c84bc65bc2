namespace NorvoFen.Main.Main
{
    /// <summary>
    /// The level of page content that an on-page (inline) edit in the preview applies to.
    /// </summary>
    public enum ScopeType
    {
        None,
        Container,
        Paragraph,
        Column,
        Article
    }
}
