/*
 * Extracts the links from one HTML document, with optional link names, and caches the result per
 * document text in the import configuration. ExtractLinksFromHtml checks that cache, builds an
 * SgmlReader over the text, and hands it to doExtractLinks. doExtractLinks walks the nodes once.
 * It turns meta refresh targets and the attributes of known link elements into
 * UriResourceInformation objects through doBuildUriInfoElement. That method keeps only URLs on the
 * same site that can be processed. When names are wanted, the current anchor waits for the next
 * text node or image alt or title to become its name. After the walk, URLs from the optional
 * additional URLs provider are appended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using MireTix.Main;
using Sgml;

namespace MireTix.Parser
{
    /// <summary>
    /// Each instance is bound to one document: its text and its UriResourceInformation are fixed at
    /// construction and read by every extraction call.
    /// </summary>
    internal class ResourceParser
    {
        /// <summary>
        /// HTML importer configuration
        /// </summary>
        private readonly HtmlImportConfiguration _importConfiguration;

        /// <summary>
        /// Checks whether to follow an URL
        /// </summary>
        private readonly IParserFollowChecker _followChecker;

        /// <summary>
        /// Maximum count of processing loop in doExtractLinks() function
        /// </summary>
        private readonly int _maximumLoopCountPerHtmlDocument;

        /// <summary>
        /// UriInfo
        /// </summary>
        private readonly UriResourceInformation _uriInfo;

        /// <summary>
        /// Text-Content
        /// </summary>
        private readonly string _textContent;

        /// <summary>
        /// AdditionalUrlsProvider
        /// </summary>
        [NonSerialized]
        private readonly Func<IAdditionalUrlsProvider> _additionalUrlsProvider;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="additionalUrlsProvider"></param>
        /// <param name="importConfiguration"></param>
        /// <param name="followChecker"></param>
        /// <param name="uriInfo"></param>
        /// <param name="textContent"></param>
        /// <param name="maximumLoopCountPerHtmlDocument"></param>
        public ResourceParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker, UriResourceInformation uriInfo, string textContent, int maximumLoopCountPerHtmlDocument)
        {
            // A null provider factory is allowed; doExtractLinks then appends no extra URLs.
            _additionalUrlsProvider = additionalUrlsProvider;
            _importConfiguration = importConfiguration;
            _followChecker = followChecker;
            _maximumLoopCountPerHtmlDocument = maximumLoopCountPerHtmlDocument;
            _uriInfo = uriInfo;
            _textContent = textContent;
        }
        /// <summary>
        /// Gets all URLs in the HTML string
        /// </summary>
        /// <param name="wantExtractNames">If true, extract names of links</param>
        /// <returns></returns>
        public List<UriResourceInformation> ExtractLinksFromHtml(bool wantExtractNames = false)
        {
            // Null or empty content gives a fresh empty list that is never cached.
            if (String.IsNullOrEmpty(_textContent))
            {
                return new List<UriResourceInformation>();
            }

            // Cache
            List<UriResourceInformation> cached;
            // Only extraction without names is cached, keyed by the raw text content alone, so a
            // later such call with identical text returns this same list instance.
            if (!wantExtractNames && _importConfiguration.CachedExtractLinksFromHtml.TryGetValue(_textContent, out cached))
            {
                return cached;
            }

            // The reader resolves against the document's BaseUri, and doExtractLinks consumes it
            // in a single forward pass.
            var docReader = getDocReader(_textContent, _uriInfo.BaseUri);
            var ret = doExtractLinks(docReader, _uriInfo, wantExtractNames);
            
            // The result is stored only after extraction finishes, so an exception while reading
            // leaves nothing in the cache.
            if (!wantExtractNames)
            {
                _importConfiguration.CachedExtractLinksFromHtml[_textContent] = ret;
            }

            return ret;
        }

        /// <summary>
        /// Extracts all URLs in the HTML string
        /// </summary>
        /// <param name="xml">HTML XML reader of a document</param>
        /// <param name="uriInfo">UriInfo of the presently being processed document</param>
        /// <param name="wantExtractNames">true if names of links shall be extracted</param>
        /// <returns></returns>
        private List<UriResourceInformation> doExtractLinks(XmlReader xml, UriResourceInformation uriInfo, bool wantExtractNames)
        {
            var urls = new List<UriResourceInformation>();
            int count = 0;
            // Holds the latest anchor that still has no link name; it is only ever set when
            // wantExtractNames is true.
            UriResourceInformation uriInfoForAnchor = null;

            while (xml.Read())
            {
                // The counter is tested before it is incremented. With a maximum of 10, nodes 1 to
                // 11 are processed and the 12th read returns what was found so far.
                if (count > _maximumLoopCountPerHtmlDocument)
                {
                    Trace.WriteLine(String.Format("Exiting doExtractLinks() function for URL '{0}' because exceeded the max. loop count of {1}.", uriInfo.OriginalUrl, _maximumLoopCountPerHtmlDocument));
                    // This early return also skips the additional URLs step at the end.
                    return urls;
                }
                count++;

                switch (xml.NodeType)
                {
                    case XmlNodeType.Element:
                        // Meta elements are handled here instead of through the link-element
                        // table. All attributes are read before deciding, so http-equiv and
                        // content may appear in either order.
                        if (String.Equals(xml.Name, "meta", StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool isRefreshHeader = false;
                            string content = String.Empty;
                            while (xml.MoveToNextAttribute())
                            {
                                if (String.Equals(xml.Name, "http-equiv", StringComparison.InvariantCultureIgnoreCase) &&
                                    String.Equals(xml.Value, "refresh", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    isRefreshHeader = true;
                                }
                                if (String.Equals(xml.Name, "content", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Everything after "URL=" up to the end is taken, ignoring
                                    // case. For example, a content of "5; url = next.html" gives
                                    // "next.html".
                                    Match match = Regex.Match(xml.Value, @"URL\s*=\s*(.*)$", RegexOptions.IgnoreCase);
                                    if (match.Success)
                                    {
                                        content = match.Groups[1].Value.Trim();
                                    }
                                }
                            }

                            // Both conditions are required: a refresh header without a URL, or a
                            // URL on another kind of meta, adds nothing.
                            if (!isRefreshHeader || String.IsNullOrEmpty(content))
                            {
                                continue;
                            }

                            Trace.TraceInformation("URL im HEAD erkannt: '{0}'.", content);
                            UriResourceInformation ui;
                            // A null element name and the Content type mark the refresh target; it
                            // is dropped if it is off-site or not processable.
                            if (!doBuildUriInfoElement(out ui, null, content, uriInfo, uriInfo.BaseUri, UriType.Content))
                            {
                                continue;
                            }

                            urls.Add(ui);
                            continue;
                        }

                        // The name is captured now because MoveToNextAttribute below moves the
                        // reader onto attributes, where xml.Name becomes the attribute name.
                        string elementName = xml.Name;

                        // Is link-element?
                        string[] linkAttributeNames;
                        UriType linkType;
                        // Every other element stops here. An img therefore reaches the link-name
                        // step below only if it is itself listed as a link element.
                        if (!isLinkElement(elementName, out linkAttributeNames, out linkType))
                        {
                            continue;
                        }

                        var elementAttributes = new Dictionary<string, string>();

                        // Read attributes
                        UriResourceInformation info = null;
                        while (xml.MoveToNextAttribute())
                        {
                            // Every attribute is recorded, not only link attributes, so they can
                            // be copied onto the resulting link.
                            elementAttributes[xml.Name] = xml.Value;

                            // Find the one attribute we are interested in:
                            foreach (var attrName in linkAttributeNames)
                            {
                                UriResourceInformation ui;
                                // Attribute names match without regard to case. If several listed
                                // attributes produce valid links, the last one in document order
                                // wins.
                                if (String.Compare(attrName, xml.Name, StringComparison.OrdinalIgnoreCase) == 0
                                    && doBuildUriInfoElement(out ui, elementName, xml.Value, uriInfo, uriInfo.BaseUri, linkType))
                                {
                                    info = ui;
                                }
                            }
                        }

                        // Image element?
                        if (uriInfoForAnchor != null && String.IsNullOrEmpty(uriInfoForAnchor.LinkName) && String.Equals(elementName, "img", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Set link name from image name or title
                            foreach (var attr in elementAttributes)
                            {
                                // Alt tag
                                if (attr.Key.Equals("alt", StringComparison.InvariantCultureIgnoreCase) && !String.IsNullOrEmpty(attr.Value))
                                {
                                    // A non-empty alt is preferred over title. Clearing the
                                    // pending anchor stops a later text node from overwriting the
                                    // name.
                                    uriInfoForAnchor.LinkName = attr.Value;
                                    uriInfoForAnchor = null;
                                    break;
                                }
                            }

                            if (uriInfoForAnchor != null)
                            {
                                // Title tag
                                foreach (var attr in elementAttributes)
                                {
                                    if (attr.Key.Equals("title", StringComparison.InvariantCultureIgnoreCase) && !String.IsNullOrEmpty(attr.Value))
                                    {
                                        uriInfoForAnchor.LinkName = attr.Value;
                                        uriInfoForAnchor = null;
                                        break;
                                    }
                                }
                            }
                        }

                        // The image naming above runs even when this element yields no usable
                        // link.
                        if (info == null)
                        {
                            continue;
                        }

                        // All attributes of the element, including the one holding the URL, are
                        // copied onto the link.
                        foreach (string key in elementAttributes.Keys)
                        {
                            info.Attributes[key] = elementAttributes[key];
                        }

                        // Only anchors wait for a name; other link elements are added with no
                        // name.
                        if (wantExtractNames && String.Equals(elementName, "a", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Link name from text before
                            if (uriInfoForAnchor != null)
                            {
                                throw new Exception();
                            }
                            // The anchor now waits for the first non-empty text node or image
                            // description before its closing tag.
                            uriInfoForAnchor = info;
                        }

                        urls.Add(info);
                        break;
                    case XmlNodeType.Text:
                        // For <a href="x"><b>Home</b></a>, the text inside b still names the
                        // anchor, because only the closing a tag clears the pending anchor.
                        if (uriInfoForAnchor == null || string.IsNullOrEmpty(xml.Value))
                        {
                            continue;
                        }
                        uriInfoForAnchor.LinkName = xml.Value;
                        uriInfoForAnchor = null;
                        break;
                    case XmlNodeType.EndElement:
                        // Clearing at the closing tag keeps text that follows an anchor from
                        // naming it.
                        if (String.Equals(xml.Name, "a", StringComparison.InvariantCultureIgnoreCase))
                        {
                            uriInfoForAnchor = null;
                        }
                        break;
                }
            }

            // The factory is invoked once per document. Each returned URL is built like an anchor
            // of Content type and filtered by the same site rules.
            var additionalUrls = _additionalUrlsProvider?.Invoke()?.GetAdditionalUrls(uriInfo);
            if (additionalUrls != null)
            {
                foreach(var url in additionalUrls)
                {
                    UriResourceInformation ui;
                    if (doBuildUriInfoElement(out ui, "a", url, uriInfo, uriInfo.BaseUri, UriType.Content))
                    {
                        urls.Add(ui);
                    }
                }
            }

            return urls;
        }

        /// <summary>
        /// Creates an UriResourceInformation element out of the given URL string
        /// </summary>
        /// <param name="ui"></param>
        /// <param name="elementName"></param>
        /// <param name="value"></param>
        /// <param name="uriInfo"></param>
        /// <param name="baseUri"></param>
        /// <param name="linkType"></param>
        /// <returns></returns>
        private bool doBuildUriInfoElement(out UriResourceInformation ui, string elementName, string value, UriResourceInformation uriInfo, Uri baseUri, UriType linkType)
        {
            // Surrounding quotes are stripped before parsing, so a value such as 'page.html'
            // written with its quotes still resolves.
            string url = cleanupUrl(value);
            Uri uri = CreateUri(url, UriKind.RelativeOrAbsolute);

            if (uri != null)
            {
                // Relative URLs resolve against the page's BaseUriWithFolder, while the same-site
                // test below uses the plain base URI passed in.
                ui = new UriResourceInformation(_importConfiguration, _followChecker, url, uri, uriInfo.BaseUriWithFolder, linkType, linkElement: elementName);
                // A URL that parses is still rejected unless both checks pass; ui is then set to
                // null.
                if (ui.IsOnSameSite(baseUri) && ui.IsProcessableUri)
                {
                    return true;
                }
            }
            ui = null;
            return false;
        }

        /// <summary>
        /// Tries to create an URI from a URL string
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="uriKind">The uri kind</param>
        /// <returns>URI if valid, else null</returns>
        public static Uri CreateUri(string url, UriKind uriKind)
        {
            Uri ret;
            // Strings that Uri.TryCreate rejects, including null, give null rather than an
            // exception.
            if (!Uri.TryCreate(url, uriKind, out ret))
            {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Tries to create an URI from a URL string
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>URI if valid, else null</returns>
        public static Uri CreateUri(string url)
        {
            Uri ret;
            // Behaves like the overload above with UriKind.RelativeOrAbsolute.
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out ret))
            {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Checks whether a tag element is a link
        /// </summary>
        /// <param name="name">Name of the element</param>
        /// <param name="linkAttributeNames">Names of attributes containing the link(s)</param>
        /// <param name="linkType">Type of the ressource describes by element</param>
        /// <returns>true or false</returns>
        private static bool isLinkElement(string name, out string[] linkAttributeNames, out UriType linkType)
        {
            // The element name is compared with the LinkElement table without regard to case, and
            // the first matching entry supplies the attribute names and the link type.
            foreach (var e in LinkElement.LinkElements.Where(e => String.Compare(name, e.Name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                linkAttributeNames = e.Attributes;
                linkType = e.LinkType;
                return true;
            }

            // The out values on a miss are only placeholders; callers must check the return value
            // first.
            linkAttributeNames = null;
            linkType = UriType.Resource;
            return false;
        }

        /// <summary>
        /// Removes trim chars present in the given URL
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>Cleaned URL</returns>
        private static string cleanupUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                // Any run of leading or trailing double or single quotes is removed. For example,
                // "\"'a.html'\"" becomes a.html. Null or empty input is returned as is.
                return url.Trim('\"', '\'');
            }
            return url;
        }

        /// <summary>
        /// Gets an XmlReader for the HTML string.
        /// </summary>
        /// <param name="html">HTML</param>
        /// <param name="baseUri">URI of HTML</param>
        /// <returns>XmlReader</returns>
        private static XmlReader getDocReader(string html, Uri baseUri)
        {
            var sgmlReader = new SgmlReader();

            // Base Uri...
            if (!String.IsNullOrEmpty(baseUri?.ToString()))
            {
                // The base URI is only set when it has a non-empty string form; a null base leaves
                // the reader's default.
                sgmlReader.SetBaseUri(baseUri.ToString());
            }

            // Doctype is HTML
            sgmlReader.DocType = "HTML";
            sgmlReader.Dtd = Helper.SgmlHtmlDtd.Html;

            // Input is the static content
            sgmlReader.InputStream = new StringReader(html ?? String.Empty);

            // The reader is returned unread; doExtractLinks pulls the nodes from it.
            return sgmlReader;
        }
    }
}
