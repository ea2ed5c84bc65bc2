namespace MireTix.Parser
{
    /// <summary>
    /// Kind of file a link points to.
    /// </summary>
    public enum UriType
    {
        Content,
        Resource,
        Unknown
    }
}
