using System;

namespace MireTix.Parser
{
    /// <summary>
    /// Decides whether the parser follows a link it found.
    /// </summary>
    public interface IParserFollowChecker
    {
        bool WantFollowUri(Uri absoluteUri, UriType linkType);
    }
}
