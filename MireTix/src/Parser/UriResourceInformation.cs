/*
 * One link found in a page (or the entry page itself): the URL as written, the absolute URI it
 * resolves to against the base it was found under, the element it came from, its name and
 * attributes. Two objects are equal when their absolute URIs are (System.Uri ignores the fragment).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MireTix.Main;

namespace MireTix.Parser
{
    [DebuggerDisplay("{OriginalUrl} -> {AbsoluteUri}")]
    public class UriResourceInformation : IEquatable<UriResourceInformation>
    {
        private readonly IParserFollowChecker _followChecker;

        internal UriResourceInformation(HtmlImportConfiguration configuration, IParserFollowChecker followChecker, string originalUrl, Uri uri, Uri baseUri, UriType linkType, string linkName = null, string linkElement = null)
        {
            _followChecker = followChecker;
            Configuration = configuration;
            OriginalUrl = originalUrl;
            BaseUri = baseUri;
            LinkType = linkType;
            LinkName = linkName;
            LinkElement = linkElement;
            AbsoluteUri = uri.IsAbsoluteUri ? uri : new Uri(baseUri, uri);
            Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        internal HtmlImportConfiguration Configuration { get; }

        /// <summary>The URL as written in the page.</summary>
        public string OriginalUrl { get; }

        /// <summary>The URI the URL was resolved against.</summary>
        public Uri BaseUri { get; }

        /// <summary>The folder of <see cref="AbsoluteUri"/>, against which the links inside it resolve.</summary>
        public Uri BaseUriWithFolder => new Uri(AbsoluteUri, ".");

        public Uri AbsoluteUri { get; }

        public UriType LinkType { get; }

        public string LinkName { get; set; }

        /// <summary>Name of the element the link came from (e.g. "a", "img"); null for a meta refresh.</summary>
        public string LinkElement { get; }

        /// <summary>All attributes of the link element.</summary>
        public Dictionary<string, string> Attributes { get; }

        public bool IsResourceUri => LinkType == UriType.Resource;

        /// <summary>True for a link to a file or web page that the follow checker wants.</summary>
        public bool IsProcessableUri
        {
            get
            {
                if (AbsoluteUri.Scheme != Uri.UriSchemeFile && AbsoluteUri.Scheme != Uri.UriSchemeHttp && AbsoluteUri.Scheme != Uri.UriSchemeHttps)
                {
                    return false;
                }

                return _followChecker == null || _followChecker.WantFollowUri(AbsoluteUri, LinkType);
            }
        }

        /// <summary>True if the link stays on the site (scheme and server) of the given URI.</summary>
        public bool IsOnSameSite(Uri baseUri)
        {
            return baseUri != null && baseUri.IsAbsoluteUri &&
                   Uri.Compare(AbsoluteUri, baseUri, UriComponents.SchemeAndServer, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public bool Equals(UriResourceInformation other)
        {
            return other != null && AbsoluteUri.Equals(other.AbsoluteUri);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as UriResourceInformation);
        }

        public override int GetHashCode()
        {
            return AbsoluteUri.GetHashCode();
        }
    }
}
