namespace NorvoFen.Main.PageContent.Articles.Common.LiveChanging
{
    /// <summary>What a live change (shown in the preview before it is stored) belongs to.</summary>
    public enum LiveChangingContextType
    {
        Article,
        Container,
        Paragraph,
        ParagraphColumn,
        Page,
        Attribute
    }
}
