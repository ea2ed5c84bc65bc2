/*
 * Runs a chain of details parsers over one page and returns the first menu that has root items.
 * Subclasses supply the chain through GetDetailsMenuParsers and can combine chains with Merge. The
 * provider factory, configuration and follow checker are held for subclasses and are not used by
 * the base itself.
 */
using System;
using System.Linq;
using System.Xml;
using MireTix.Helper;
using MireTix.Main;

namespace MireTix.Parser.Menu
{
    /// <summary>
    /// Base class for menu parsers.
    /// If you are going to create any menu parser, then please do it by inheritng from this class.
    /// </summary>
    internal abstract class MenuParserBase
    {
        /// <summary>
        /// Additional URLs provider
        /// </summary>
        protected Func<IAdditionalUrlsProvider> AdditionalUrlsProvider { get; }

        /// <summary>
        /// HTML importer configuration
        /// </summary>
        protected HtmlImportConfiguration ImportConfiguration { get; }

        /// <summary>
        /// Checker to determine whether we shall follow a parsed URL.
        /// </summary>
        protected IParserFollowChecker FollowChecker { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="additionalUrlsProvider"></param>
        /// <param name="importConfiguration"></param>
        /// <param name="followChecker"></param>
        protected MenuParserBase(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
        {
            // The values are stored unchecked; any null reaches the subclasses unchanged.
            AdditionalUrlsProvider = additionalUrlsProvider;
            ImportConfiguration = importConfiguration;
            FollowChecker = followChecker;
        }

        /// <summary>
        /// Parses a page creating a Menu structure.
        /// </summary>
        /// <param name="pageInformation">URI Information of current page</param>
        /// <param name="doc">XML document of current page</param>
        /// <returns></returns>
        public Results.Menu ParseFromPage(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // The chain is requested anew on every call, and its order decides priority.
            var detailsParsers = GetDetailsMenuParsers();
            if (detailsParsers != null)
            {
                foreach (var detailsParser in detailsParsers)
                {
                    var menu = detailsParser.CheckDoHandle(pageInformation, doc);
                    // A null menu, or one with null or empty RootItems, does not stop the search,
                    // so the next details parser is tried.
                    if (menu?.RootItems != null && menu.RootItems.Count > 0)
                    {
                        return menu;
                    }
                }
            }
            // Null means that no details parser produced a menu with root items, including when
            // the chain itself is null or empty.
            return null;
        }

        /// <summary>
        /// Gets the details menu parsers
        /// </summary>
        /// <returns></returns>
        protected abstract MenuParserDetailsBase[] GetDetailsMenuParsers();

        /// <summary>
        /// Merges two MenuParserDetailsBase arrays
        /// </summary>
        /// <param name="mps1"></param>
        /// <param name="mps2"></param>
        /// <returns></returns>
        protected static MenuParserDetailsBase[] Merge(MenuParserDetailsBase[] mps1, MenuParserDetailsBase[] mps2)
        {
            // Null arrays are treated as absent rather than empty. Merging a two-item array with
            // null returns that same array instance; two arrays of 2 and 3 items give a new 5-item
            // array, first array first.
            if (mps1 == null && mps2 == null) return null;
            else if (mps1 == null) return mps2;
            else if (mps2 == null) return mps1;
            else return mps1.Concat(mps2).ToArray();
        }
    }
}
