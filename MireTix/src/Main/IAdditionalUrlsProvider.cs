using System.Collections.Generic;
using MireTix.Parser;

namespace MireTix.Main
{
    /// <summary>
    /// Names URLs that a page links to without a link element in its HTML (e.g. a feed).
    /// </summary>
    public interface IAdditionalUrlsProvider
    {
        IEnumerable<string> GetAdditionalUrls(UriResourceInformation currentUriInfo);
    }
}
