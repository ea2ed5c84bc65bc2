/*
 * Base for one menu detection strategy. MenuParserBase calls CheckDoHandle on each of these in
 * turn and keeps the first result that has root items, so an implementation that does not
 * recognise the page can return null or an empty menu to pass control on.
 */
using System;
using System.Xml;
using MireTix.Helper;
using MireTix.Main;
using MireTix.Results;
using MireTix.Helper.Xml;

namespace MireTix.Parser.Menu
{
    /// <summary>
    /// Details parser for a menu
    /// </summary>
    internal abstract class MenuParserDetailsBase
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
        protected MenuParserDetailsBase(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
        {
            // These are stored unchecked so subclasses receive the same provider, configuration
            // and follow checker as the owning menu parser.
            AdditionalUrlsProvider = additionalUrlsProvider;
            ImportConfiguration = importConfiguration;
            FollowChecker = followChecker;
        }

        /// <summary>
        /// Try to handle this details type in the document.
        /// </summary>
        /// <param name="pageInformation">Current page info</param>
        /// <param name="doc">XmlDoc</param>
        /// <returns></returns>
        public abstract Results.Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc);
    }
}
